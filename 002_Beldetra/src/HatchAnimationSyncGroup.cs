/*
 * Keeps the hatch item's animator in step with the player's. The player animator is dominant and
 * the item's is secondary, and the player's Ladder_HatchOpen state is paired with the hatch's
 * BaseLayer_OpenHatch state. SetItem must come before Init, because Init reads the item's
 * animator; HatchFactory.MakePostLoad calls them in that order.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.AI;

public class HatchAnimationSyncGroup : BasicAnimatorSyncGroup
{
    [Inject]
    public IPlayerMoveMono player { get; set; }

    InteractiveItem _item;

    public void SetItem(InteractiveItem item)
    {
        _item = item;
    }

    public void Init()
    {
        var divisionLadderSignals = player.theTestPlayer.TheAnimatorSignals;

        var barItemSignals = new HatchAnimatorSignals();

        // The dominant animator comes from the PlayerMoveMono found in the scene, while the state
        // signals above come from the injected player.
        SetDominantAnimator(Finder.FindMe<global::Beldetra.Player.Move.PlayerMoveMono>().TheAnimator);
        SetSecondaryAnimator(_item.GetAnimator());

        BasicSync(divisionLadderSignals.Ladder_HatchOpen, barItemSignals.BaseLayer_OpenHatch);
    }
}
