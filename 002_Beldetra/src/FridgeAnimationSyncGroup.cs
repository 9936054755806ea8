/*
 * Links the player's fridge animations to the fridge's own. After SetItem, Init makes the player
 * animator dominant and the fridge animator secondary, then pairs the open states of the two and
 * the close states of the two.
 */
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using UnityEngine;
using strange.extensions.context.impl;
using Beldetra.Common;
using Beldetra.Story.Model;
using Beldetra.Player;
using Beldetra.Player.Move;


public class FridgeAnimationSyncGroup : BasicAnimatorSyncGroup {

    FridgeItem _item;

    [Inject]
    public IPlayerMoveMono player { get; set; }

    public void SetItem(FridgeItem item) {
        _item = item;

    }

    public void Init() {
        EnglishAnimatorSignals englishAnimSignals = player.theTestPlayer.TheAnimatorSignals;

        FidgeACAnimatorSignals fridgeAnimSignals = new FidgeACAnimatorSignals();

        SetDominantAnimator(Beldetra.Common.Finder.FindMe<PlayerMoveMono>().TheAnimator);
        // Reads the item stored by SetItem, so SetItem must be called first.
        SetSecondaryAnimator(_item.GetAnimator());

        BasicSync(englishAnimSignals.OpenFridge_FridgeOpen, fridgeAnimSignals.BaseLayer_Open);
        BasicSync(englishAnimSignals.OpenFridge_FridgeClose, fridgeAnimSignals.BaseLayer_Close);

    }
}
