/*
 * Makes the chair a StandardItem whose interaction runs an item job that seats the player and
 * blocks the interaction wheel and inventory. Aled is filled in by
 * CockpitChairFactory.MakePostLoad.
 */
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.Player.Move;

public class CockpitChairItem : StandardItem {
    public IBeldetraItem Aled;

    public CockpitChairItem() {
        // Uses += so this handler is added alongside any existing OnInteraction handlers rather
        // than replacing them.
        base.OnInteraction += () => {
            new ItemJobs(this).InteractJob(() => {
                ItemAction();
            }, true);
        };
    }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals { get; set; }
    
    public void ItemAction() {

        thePlayer.TheAnimatorParams.Sitting = true;
        ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
    }

    [Inject]
    public PlayerItemCollectorSignals ItemCollector { get; set; }
}
