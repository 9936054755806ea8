/*
 * Couples the player's Gertea interaction animation with the item's MakeTea state. Init takes the
 * dominant animator from the scene's PlayerMoveMono and the secondary animator from the item, then
 * calls BasicSync.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class GerteaAnimationSyncGroup : BasicAnimatorSyncGroup
{
    readonly GerteaItem _item;
    public GerteaAnimationSyncGroup()
        : base()
    {

    }

    public GerteaAnimationSyncGroup(GerteaItem item)
    {
        _item = item;
    }

    [Inject]
    public IPlayerMoveMono player { get; set; }

    /// <summary>
    /// Init reads _item, which only the constructor taking a GerteaItem sets, and it also needs the
    /// injected player.
    /// </summary>
    public void Init()
    {
        var playerSignals = player.theTestPlayer.TheAnimatorSignals;
        var itemSignals = new GerteaAnimatorSignals();

        this.SetDominantAnimator(Finder.FindMe<PlayerMoveMono>().TheAnimator);
        this.SetSecondaryAnimator(_item.GetAnimator());

        this.BasicSync(playerSignals.InteractionGags_Gertea, itemSignals.BaseLayer_MakeTea, false);
    }
}
