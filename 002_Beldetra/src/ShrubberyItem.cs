/*
 * Defines the shrubbery item and its factory. On load, SetFromSpecialSave passes the saved state
 * and a table that maps each special state to its setup. With the trowel present, interacting runs
 * the trowel's interaction, switches to the no-trowel behavior and records NoTrowel as the special
 * state, and talking uses the trowel's talk handler. Without the trowel, interacting and talking
 * each run a job that plays the item's dialogue when one exists and fires an animator trigger
 * action with empty names.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using System;
using System.Collections.Generic;

public class ShrubberyItemFactory : IItemFactory {
    private readonly ShrubberyItem _item;

    public ShrubberyItemFactory(ShrubberyItem item) {
        _item = item;
    }
    public IBeldetraItem Item {
        get {
            return _item;
        }
    }
    public void Make() {
        new ItemFactory(_item).MakeStandardItem();
        _item.DisplayName = "Shrubbery".ToUpper();
    }

    public void MakePostItems() {
    }

    public void MakePostLoad() {
    }

    public void MakeUse() {

    }
}
// ShrubberyItem
public class ShrubberyItem : InteractiveItem {
    public ShrubberyItem() {
        // Field initializers run before the constructor body, so this table replaces the empty
        // dictionary created on its declaration.
        _dictionary = new Dictionary<int, Action> {
            {(int)ShrubberyItemId.SpecialStates.HasTrowel, () => HasTrowelPostLoad() },
            {(int)ShrubberyItemId.SpecialStates.NoTrowel, () => NoTrowelPostLoad() }
        };
    }
    [Inject]
    public TrowelItem TheTrowelItem { get; set; }
    private Dictionary<int, Action> _dictionary = new Dictionary<int, Action>();

    public override void SetFromSpecialSave(int saveItemState) {
        this.ResolveSpecialState<ShrubberyItemId.SpecialStates>(saveItemState, _dictionary);
    }

    private void HasTrowelPostLoad() {
        OnInteraction = () => {
            TheTrowelItem.OnInteract();
            NoTrowelPostLoad();
            SpecialState = (int)ShrubberyItemId.SpecialStates.NoTrowel;
        };
        OnTalking = TheTrowelItem.OnTalk;
    }
    private void NoTrowelPostLoad() {
        OnInteraction = () => {
            new ItemJobs(this).InteractJob(() => {
                if (Dialogue != null) {
                    this.Dialogue.PlayInteract();
                }
                this.FireFullAnimatorTriggerAction(string.Empty, string.Empty);
            }, false);
        };
        OnTalking = () => {
            new ItemJobs(this).InteractJob(() => {
                if (Dialogue != null) {
                    this.Dialogue.PlayTalk();
                }
                this.FireFullAnimatorTriggerAction(string.Empty, string.Empty);
            }, false);
        };
    }
}
