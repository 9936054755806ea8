/*
 * Declares the binoculars as a non-usable item whose real behaviour is being reparented between
 * hands. BinocularFactory.Make fills PivotArea and, if the Id has one, ItemDefaultPivot. The
 * ParentTo methods and Remove then pass a reference pivot and a new parent to SetActivePivot,
 * which moves the pivot area's active pivot. SpecialState records where the binoculars are, and
 * SetFromSpecialSave replays the Aled-holding case after a load. Many IBeldetraItem members are
 * empty or return null or false.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;

[ItemFactoryLinkUp(typeof(BinocularItem), typeof(BinocularFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof(BinocularItem), typeof(BinocularFactory))]
public class BinocularItemId : NotUseableItemId<BinocularItem>
{
    /// <summary>
    /// Reference pivot whose local position and rotation ParentToAled copies when the binoculars go
    /// into Aled's hand.
    /// </summary>
    public Transform AledHandPivot;
    public Transform EnglishHandPivot;

    public enum SpecialStates
    {
        InCrate,
        AledHolding,
        Removed
    }
}

public class BinocularFactory : IItemFactory
{
    private readonly BinocularItem _item;

    public BinocularFactory(BinocularItem item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        // PivotArea must be set before any SetActivePivot call, because that method dereferences
        // it whenever the pivot argument is non-null.
        _item.PivotArea = _item.TheId.FindItemComponentId<ItemPivotAreaId>().TheItemPivotArea;

        var defaultPivot = _item.TheId.FindId<ItemDefaultPivotRefId>();

        // The default pivot is optional. Without it, ItemDefaultPivot is left unset, and
        // SetActivePivot does nothing for ParentToEnglishLeftHand or for the pivot move in Remove.
        if (defaultPivot != null)
        {
            _item.ItemDefaultPivot = defaultPivot.transform;
        }
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}

public class BinocularItem : Beldetra.InteractiveItem.IBeldetraItem, IIdTracker
{
    [Inject]
    public IPlayerMoveMono Player { get; set; }

    [Inject]
    public AledLeftHandId AledLeftHand { get; set; }

    public Transform AledHandPivot
    {
        get { return ((BinocularItemId) TheId).AledHandPivot; }
    }

    public Transform EnglishHandPivot
    {
        get { return ((BinocularItemId) TheId).EnglishHandPivot; }
    }

    /// <summary>
    /// The saved value is stored first. Only AledHolding triggers a reparent, which then stores the
    /// same value again.
    /// </summary>
    public void SetFromSpecialSave(int specialState)
    {
        SpecialState = specialState;
        
        if (SpecialState == (int)BinocularItemId.SpecialStates.AledHolding)
        {
            ParentToAled();
        }
    }

    /// <summary>
    /// Moves the active pivot under Aled's left hand at AledHandPivot's local offset, then records
    /// AledHolding. BinocularAE calls this during its animation.
    /// </summary>
    public void ParentToAled()
    {
        SetActivePivot(AledHandPivot, AledLeftHand.transform);
        SpecialState = (int) BinocularItemId.SpecialStates.AledHolding;
    }

    /// <summary>
    /// SupplyCrateAE calls this when the player takes the binoculars from the crate. SpecialState
    /// is left unchanged.
    /// </summary>
    public void ParentToEnglishLeftHand()
    {
        SetActivePivot(ItemDefaultPivot, Player.LeftUnityHand);
    }

    public void ParentToEnglishRightHand()
    {
        SetActivePivot(EnglishHandPivot, Player.RightUnityHand);
    }

    /// <summary>
    /// Returns the active pivot to the item's own pivot area and moves the Id under the
    /// ItemHoldingId object. It then marks both SpecialState and TheState as removed.
    /// </summary>
    public void Remove()
    {
        SetActivePivot(ItemDefaultPivot, PivotArea.TheTransform);
        ReturnIdToItemToHolding();
        SpecialState = (int) BinocularItemId.SpecialStates.Removed;
        TheState = StandardItem.ItemState.Removed;
    }

    public ItemPivotArea PivotArea { get; set; }

    public Transform ItemDefaultPivot { get; set; }

    public ItemTypes ItemType { get; set; }

    public Animator GetAnimator()
    {
        return null;
    }

    public HighlighterDriver TheHighlighterDriver { get; set; }
    public string name { get; set; }
    public bool IsMetal { get; set; }
    public StandardItem.ItemState TheState { get; set; }
    public int SpecialState { get; set; }
    public ItemGroup TheItemGroup { get; set; }

    [Inject]
    public Beldetra.Story.Model.IStoryManager StoryManager { get; set; }

    public int CollectionPriority { get; set; }

    /// <summary>
    /// Always resolves to GetItemTransform, which returns null; assignments are ignored.
    /// </summary>
    public Transform Destination
    {
        get { return GetItemTransform(); }
        set { }
    }

    public void OnInteract()
    {
    }

    public void OnTalk()
    {
    }

    public void OnUse()
    {
    }

    public void OnLook()
    {
    }

    public Transform GetItemTransform()
    {
        return null;
    }

    public Transform GetLookAtTransform()
    {
        return null;
    }

    public void Highlight()
    {
    }

    public void Unhighlight(bool instant = true)
    {
    }

    public bool getIsHighlighted()
    {
        return false;
    }

    public void SetHighlightColor(Color color)
    {
    }

    public bool GetIsGrabbable()
    {
        return false;
    }

    public void OnUpdate()
    {
    }

    public void OnLateUpdate()
    {
    }

    public void DufferHighlight()
    {
    }

    public void SetFromSave(ItemSave itemSave)
    {
        TheState = itemSave.State;
    }

    public Id TheId { get; set; }

    public void DisplayItemText()
    {
    }

    public void FireFullAnimatorTriggerAction(string playerTriggerName, string itemTriggerName)
    {
    }

    public void SetActivated(bool shouldActivate)
    {
        Debug.LogError("This Item's Set Activated Has Not Been Set Up");
    }

    public void UpdateDestination()
    {
    }

    public void ReturnIdToItemToHolding()
    {
        TheId.transform.parent = Finder.FindMe<ItemHoldingId>().transform;
    }

    /// <summary>
    /// Does nothing when nextPivotToUse is null. Otherwise it reparents the active pivot and copies
    /// the reference pivot's local position and rotation, so the item keeps that same local offset
    /// under newParent. Example: a reference at local (0, 0.1, 0) leaves the active pivot at local
    /// (0, 0.1, 0) under newParent.
    /// </summary>
    public void SetActivePivot(Transform nextPivotToUse, Transform newParent)
    {
        if (nextPivotToUse != null)
        {
            PivotArea.TheActivePivot.transform.parent = newParent;
            PivotArea.TheActivePivot.transform.localPosition = nextPivotToUse.localPosition;
            PivotArea.TheActivePivot.transform.localRotation = nextPivotToUse.localRotation;
        }
    }
}
