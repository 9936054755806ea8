/*
 * Syncs the player's animator with the traytable's. The player's animator leads and the tray's
 * animator follows, with the player's traytable interaction state paired to the tray's stow state.
 * SetItem must be called before Init, which TraytableFactory.MakePostLoad does.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.Player;
using Beldetra.Player.Move;
using strange.extensions.command.impl;
using UnityEngine;

namespace Beldetra.ItemInteraction
{
    public class TraytableAnimationSyncGroup : BasicAnimatorSyncGroup
    {
        private TraytableItem _item;

        public void SetItem(TraytableItem item)
        {
            _item = item;
        }

        [Inject]
        public IPlayerMoveMono player { get; set; }

        public void Init()
        {
            EnglishAnimatorSignals playerSignals = player.theTestPlayer.TheAnimatorSignals;
            TraytableAnimatorSignals traySignals = new TraytableAnimatorSignals();

            // The leading animator is looked up through Finder, while the signals above come from
            // the injected player.
            SetDominantAnimator(Finder.FindMe<PlayerMoveMono>().TheAnimator);
            SetSecondaryAnimator(_item.GetAnimator());

            BasicSync(playerSignals.InteractionGags_Traytable, traySignals.BaseLayer_Stow, false);
        }
    }
}
