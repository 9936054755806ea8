/*
 * Connects a HandMovementPlane to the rest of the scene. The Move stick drives only a left-hand
 * plane, and AuxiliaryMove drives only a right-hand plane. Hovering over the plane dispatches
 * SetCurserPosition with the pointer position. The plane's input type is set once from the model.
 * It is then updated from both the model's change signal and the SetInputType signal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.CockpitSim;
using Calratec.InputManager.Model;
using Calratec.InputManager;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandMovementPlaneMediator : Mediator {
    [Inject]
    public HandMovementPlane view { get; set; }
    [Inject]
    public IInputTypeModel inputTypeModel { get; set; }
    [Inject]
    public SetInputType inputTypeChanged { get; set; }
    [Inject]
    public SetCurserPosition moveCurser { get; set; }
    [Inject]
    public CockpitSimInputSignals inputSignals { get; set; }

		public HandMovementPlaneMediator (){}

    public override void OnRegister()
    {
      this.view.OnPointerOverSignal.AddListener(MouseOver);
      // Both stick handlers are attached to every plane; the hand check inside each picks the
      // single plane that responds.
      this.inputSignals.Move.OnStay.AddListener(MoveLeftHand);
      this.inputSignals.AuxilliaryMove.OnStay.AddListener(MoveRightHand);
      // The initial type is set before change listeners attach, so a plane is never left without a
      // type.
      this.view.SetControls(this.inputTypeModel.InputType);
      this.inputTypeModel.OnInputTypeChanged.AddListener(this.InputTypeChanged);
      this.inputTypeChanged.AddListener(this.InputTypeChanged);
    }
    
    public void OnDestroy()
    {
      this.view.OnPointerOverSignal.RemoveListener(MouseOver);
      this.inputSignals.Move.OnStay.RemoveListener(MoveLeftHand);
      this.inputSignals.AuxilliaryMove.OnStay.RemoveListener(MoveRightHand);
      this.inputTypeChanged.RemoveListener(this.InputTypeChanged);
    }

    public void MouseOver(PointerEventArgs args)
    {
      this.moveCurser.Dispatch(args.Position);
    }

    public void MoveLeftHand(ITwoAxisControl control)
    {
      if(this.view.hand == Hand.Left)
      {
        // The stick value is passed on unscaled; HandMovementPlane applies deltaTime and
        // joystickSpeed.
        Vector2 leftMove = control.Value;

        this.view.MoveJoypad(leftMove);
      }
    }

    public void MoveRightHand(ITwoAxisControl control)
    {
      if(this.view.hand == Hand.Right)
      {
        Vector2 rightMove = control.Value;
        this.view.MoveJoypad(rightMove);
      }
    }

    private void InputTypeChanged(InputType type)
    {
      this.view.SetControls(type);
    }
  }
}
