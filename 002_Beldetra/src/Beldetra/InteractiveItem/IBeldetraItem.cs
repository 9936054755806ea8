/*
 * Defines an interactive world item that has an Id through IIdTracker. It carries its type, state,
 * group, destination and collection priority, the four player actions interact, talk, use and
 * look, highlighting, per-frame and late update calls, and restoring from save data.
 */
namespace Beldetra.InteractiveItem
{
    using Beldetra.Story.Model;
    using UnityEngine;

    public interface IBeldetraItem : IIdTracker
    {
        ItemTypes ItemType { get; set; }

        Animator GetAnimator();

        HighlighterDriver TheHighlighterDriver { get; set; }

        /// <summary>
        /// The lowercase name matches the name property of Unity objects, so a MonoBehaviour that
        /// implements this interface meets it with its inherited name.
        /// </summary>
        string name { get; set; }

        bool IsMetal { get; set; }

        StandardItem.StandardItem.ItemState TheState { get; set; }

        int SpecialState { get; set; }

        Transform Destination { get; set; }

        ItemGroup TheItemGroup { get; set; }

        IStoryManager StoryManager { get; set; }

        int CollectionPriority { get; set; }

        void OnInteract();

        void OnTalk();

        void OnUse();

        void OnLook();

        Transform GetItemTransform();

        Transform GetLookAtTransform();

        void Highlight();

        /// <summary>
        /// instant defaults to true, so a caller that leaves it out gets the instant path.
        /// </summary>
        void Unhighlight(bool instant = true);

        bool getIsHighlighted();

        void SetHighlightColor(Color color);

        bool GetIsGrabbable();

        void OnUpdate();

        void OnLateUpdate();

        void SetFromSave(ItemSave itemSave);

        void SetFromSpecialSave(int specialState);

        void DisplayItemText();

        /// <summary>
        /// Takes two trigger names: one for the player's animator and one for the item's.
        /// </summary>
        void FireFullAnimatorTriggerAction(
            string playerTriggerName,
            string itemTriggerName);

        void SetActivated(bool shouldActivate);

        void UpdateDestination();
    }
}
