/*
 * Drives the washy-liquid use animation. At .19 it dispatches the use-item signal, marks
 * WashyLiquid as Removed and moves it into the English right hand. At .38 the particle effect
 * turns on. At .85 the effect turns off and the item returns to holding. WashyLiquid must be set
 * before the .19 mark; the hatch use assigns it right after Init.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.Player.Move;
using UnityEngine;

public class UseWashyLiquidAE : AnimationEventHandler {
    public WashyLiquid WashyLiquid;
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public override void Init() {

        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_FairyLiquid);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0.19f, ParentHand);
        Add(0.38f, EnablePE);
        Add(0.85f, ReturnWashyLiquid);
        InitPost();
    }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    void ParentHand() {
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        WashyLiquid.TheState = Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed;
        var hand = Beldetra.Common.Finder.FindId<EnglishRightHandId>().transform;
        WashyLiquid.ParentAndZeroOut(hand, true);
    }
    void EnablePE() {
        WashyLiquid.ParticleEffect.SetActive(true);
    }

    void ReturnWashyLiquid() {
        WashyLiquid.ParticleEffect.SetActive(false);
        WashyLiquid.ReturnItemToHolding(false);
    }
}
