/*
 * Links the player's door-opening animation to a ship door's animator. SetItem must receive the
 * door before Init runs; the door factory calls Init from MakePostLoad.
 */
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

/// <summary>
/// This one is basically used for the ship Door animation.
/// </summary>
public class DoorAnimationSyncGroup : BasicAnimatorSyncGroup
{
    private DoorItem _item;

    [Inject]
    public IPlayerMoveMono player { get; set; }

    public DoorAnimationSyncGroup()
    {
    }

    public void SetItem(DoorItem item)
    {
        this._item = item;

    }

    public void Init()
    {
        EnglishAnimatorSignals english = this.player.theTestPlayer.TheAnimatorSignals;

        ShipDoorACAnimatorSignals door = new ShipDoorACAnimatorSignals();

        // A door without an animator stays unsynced, because Init returns before any animator is
        // assigned.
        if (this._item.GetAnimator() == null)
        {
            return;
        }

        this.SetDominantAnimator(Finder.FindMe<PlayerMoveMono>().TheAnimator);

        this.SetSecondaryAnimator(this._item.GetAnimator());

        // Pairs each player door-opening state with the matching door base-layer state.
        this.BasicSync(english.OpenDoor_ShipDoor1, door.BaseLayer_ShipDoor1, true);
        this.BasicSync(english.OpenDoor_ShipDoor2, door.BaseLayer_ShipDoor2, true);
    }
}
