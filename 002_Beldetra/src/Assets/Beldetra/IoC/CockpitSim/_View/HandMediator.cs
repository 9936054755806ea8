/*
 * Routes cockpit input signals to one HandView. The Select button goes to whichever hand reports
 * IsTheActiveHand, so only one hand of the pair reacts to it. Each auxiliary button goes only to
 * the hand on its own side. GivePlayerControl moves the hand out of its starting Locked state. The
 * input type is pushed to the view once, at registration.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.CockpitSim;
using Assets.Scripts;
using Calratec.InputManager;
using Calratec.InputManager.Model;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandMediator : Mediator {
    [Inject]
    public HandView view { get; set; }
    [Inject]
    public IInputTypeModel inputTypeModel { get; set; }
    [Inject]
    public CockpitSimInputSignals inputSignals { get; set; }
    [Inject]
    public StartEndSequence startEndSeq { get; set; }
    [Inject]
    public GivePlayerControl giveControlSignal { get; set; }

		public HandMediator (){}
    
    /// <summary>
    /// Subscriptions made here are matched one for one by removals in OnDestroy, so handlers do not
    /// outlive this mediator.
    /// </summary>
    public override void OnRegister()
    {
      this.view.SetControls(this.inputTypeModel.InputType);
      this.inputSignals.LeftAuxilliary.OnDown.AddListener(OnLeftDown);
      this.inputSignals.LeftAuxilliary.OnUp.AddListener(OnLeftUp);
      this.inputSignals.RightAuxilliary.OnDown.AddListener(OnRightDown);
      this.inputSignals.RightAuxilliary.OnUp.AddListener(OnRightUp);
      this.inputSignals.Select.OnDown.AddListener(OnSelectDown);
      this.inputSignals.Select.OnUp.AddListener(OnSelectUp);
      this.startEndSeq.AddListener(OnEndSeq);
      this.giveControlSignal.AddListener(OnGiveControl);
    }
    
    public void OnDestroy()
    {
      this.inputSignals.LeftAuxilliary.OnDown.RemoveListener(OnLeftDown);
      this.inputSignals.LeftAuxilliary.OnUp.RemoveListener(OnLeftUp);
      this.inputSignals.RightAuxilliary.OnDown.RemoveListener(OnRightDown);
      this.inputSignals.RightAuxilliary.OnUp.RemoveListener(OnRightUp);
      this.inputSignals.Select.OnDown.RemoveListener(OnSelectDown);
      this.inputSignals.Select.OnUp.RemoveListener(OnSelectUp);
      this.startEndSeq.RemoveListener(OnEndSeq);
      this.giveControlSignal.RemoveListener(OnGiveControl);
    }

    public void OnSelectDown()
    {
      // Both hands' mediators receive every Select press; IsTheActiveHand lets through at most the
      // one the pair agrees on.
      if(this.view.IsTheActiveHand)
      {
        this.view.InteractDown();  
      }
      
    }

    public void OnSelectUp()
    {
      if(this.view.IsTheActiveHand)
      {
        this.view.InteractUp();
      }
    }

    public void OnLeftDown()
    {
      // Pointer presses on a HandMovementPlane arrive here too, since that plane dispatches the
      // auxiliary signals.
      if(this.view.hand == Hand.Left)
      {
        this.view.InteractDown();
      }
    }

    public void OnLeftUp()
    {
      if(this.view.hand == Hand.Left)
      {
        this.view.InteractUp();
      }
    }

    public void OnRightDown()
    {
      if(this.view.hand == Hand.Right)
      {
        this.view.InteractDown();
      }
    }

    public void OnRightUp()
    {
      if(this.view.hand == Hand.Right)
      {
        this.view.InteractUp();
      }
    }

    public void OnEndSeq()
    {
    }

    /// <summary>
    /// HandView.GiveControl calls Rest, which goes to Idle unless the hand has been locked.
    /// </summary>
    public void OnGiveControl()
    {
      this.view.GiveControl();
    }
  }
}
