/*
 * Helmet item whose IBeldetraItem members are empty or return null or false, so it cannot be
 * highlighted, grabbed or used. Its real job is moving its pivot area's active pivot. The put-on
 * and take-off handlers call SetActivePivot to place it on a hand, on the chest, or back at the
 * default spot. HelmetFactory.Make must fill PivotArea first.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Story.Model;
using Beldetra.Common;

public class HelmetItem : IBeldetraItem, IIdTracker
{
	#region IBeldetraItem required implimentations

	public ItemTypes ItemType { get; set; }
	public Animator GetAnimator() { return null; }
	public HighlighterDriver TheHighlighterDriver { get; set; }
	public string name { get; set; }
	public bool IsMetal { get; set; }
	public StandardItem.ItemState TheState { get; set; }
	public int SpecialState { get; set; }
	public ItemGroup TheItemGroup { get; set; }
	[Inject]
	public IStoryManager StoryManager { get; set; }

	public int CollectionPriority { get; set; }
	/// <summary>
	/// Always null, since GetItemTransform returns null; assignments are discarded.
	/// </summary>
	public Transform Destination { get { return GetItemTransform(); } set {} }
	public void OnInteract() { }
	public void OnTalk() { }
	public void OnUse() { }
	public void OnLook() { }
	public Transform GetItemTransform() { return null; }
	public Transform GetLookAtTransform() { return null; }
	public void Highlight() { }
	public void Unhighlight(bool instant = true) { }
	public bool getIsHighlighted() { return false; }
	public void SetHighlightColor(Color color) { }
	public bool GetIsGrabbable() { return false; }
	public void OnUpdate() { }
	public void OnLateUpdate() { }
	public void SetFromSave(ItemSave itemSave) { }
	public void DufferHighlight() { }
	public Id TheId { get; set; }
	public void SetFromSpecialSave(int specialState) { }
	public void DisplayItemText() { }
	public void FireFullAnimatorTriggerAction(string playerTriggerName, string itemTriggerName) { }
    public void SetActivated(bool shouldActivate)
    {
        Debug.LogError("This Item's Set Activated Has Not Been Set Up");
    }

    public void UpdateDestination()
    {
    }

    public void ReturnIdToItemToHolding()
    {
        // Reparents the Id object under the object that Finder returns for ItemHoldingId.
        TheId.transform.parent = Finder.FindMe<ItemHoldingId>().transform;
    }


    #endregion

    [Inject]
	public AledAndJoystickAE TheAledAndJoystickAE { get; set; }

	public ItemPivotArea PivotArea { get; set; }
	public Transform ItemDefaultPivot { get; set; }

	public void SetActivePivot(Transform nextPivotToUse, Transform newParent)
    {
        // A null pivot leaves everything in place. Otherwise the pivot copies the reference's
        // local pose, but relative to newParent. For example, the hand pivot's offset is applied
        // under the hand.
        if (nextPivotToUse != null)
        {

            PivotArea.TheActivePivot.transform.parent = newParent;
	        PivotArea.TheActivePivot.transform.localPosition = nextPivotToUse.localPosition;
	        PivotArea.TheActivePivot.transform.localRotation = nextPivotToUse.localRotation;
        }
    }
}
