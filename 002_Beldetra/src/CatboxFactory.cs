/*
 * CatboxId links CatboxItem to its factory and holds the scene objects, dialogues and sounds the
 * item reads through it. The factory builds a standard item, names it and rolls its alive state.
 */
using System;
using Calratec.DialogueTrees;
using UnityEngine;
using Beldetra.Loader;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(CatboxItem), typeof(CatboxFactory), false)]
[ItemFactoryLinkUp(typeof(CatboxItem), typeof(CatboxFactory), false)]
public class CatboxId : GenericItemId<CatboxItem> {
    public GameObject Dead;
    public DTOwner AliveDialogue;
	public DTOwner DeadDialogue;
    public SFXView AliveSFX;
    public SFXView DeadSFX;

    /// <summary>
    /// Re-rolls the alive state each time the object is enabled, once the item exists.
    /// </summary>
    public void OnEnable() {
        if (GenericItem != null) {
            GenericItem.Reset();
        }
    }

	/// <summary>
	/// The flags are OR-ed into the item's saved special state, so both observations can be held at
	/// once.
	/// </summary>
	[Flags]
	public enum SpecialStates {
		ObservedDead = 1 << 0,
		ObservedAlive = 1 << 1
	}
}

public class CatboxFactory : IItemFactory {
    private readonly CatboxItem _item;

    public CatboxFactory(CatboxItem item) {
        _item = item;
    }

    public IBeldetraItem Item {
        get { return _item; }
    }

    public void Make() {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Box".ToUpper();
        _item.Reset();
    }

    public void MakePostItems() {
    }

    public void MakePostLoad() {
    }
}
