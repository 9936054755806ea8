/*
 * Turns pointer and stick input on a collider-backed plane into cursor movement for one hand. With
 * mouse or touch, hovering moves the cursor straight to the pointer. With a stick, a joystick
 * marker is nudged across the plane and a camera ray through it finds the nearest clickable object
 * to snap the cursor onto. Pointer press and release on the plane are re-sent as that hand's
 * auxiliary button signals, which HandMediator hands back to the matching hand.
 */
using System;
using Beldetra.CockpitSim;
using strange.extensions.mediation.impl;
using UnityEngine;
using Assets.Scripts;
using Calratec.InputManager._View;
using Calratec.InputManager.Model;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandMovementPlane : ClickableView {
    [Inject]
    public CockpitSimInputSignals inputSignals { get; set; }

    public CurserPosition curserPosition;
    public Transform joystickPosition;
    public Hand hand;
    public HandView handView;
    private InputType inputType;
    public MeshCollider meshCollider;

    [Range(0.1f, 2.0f)]
    public float joystickSpeed;
    private bool onDown, onUp;

    /// <summary>
    /// Runs after injection, so the pointer signals exist when the listeners are attached.
    /// </summary>
    [PostConstruct]
    public void OnConstruct()
    {
      this.OnPointerOverSignal.AddListener(TouchOver);
      this.OnPointerDownSignal.AddListener(OnDown);
      this.OnPointerLeaveSignal.AddListener(OnUp);
      this.OnPointerUpSignal.AddListener(OnUp);
    }

    public void OnDestroy()
    {
      this.OnPointerOverSignal.RemoveListener(TouchOver);
      this.OnPointerDownSignal.RemoveListener(OnDown);
      this.OnPointerLeaveSignal.RemoveListener(OnUp);
      this.OnPointerUpSignal.RemoveListener(OnUp);
    }

    private void TouchOver(PointerEventArgs args)
    {
      this.MoveCurser(args);
    }

    private void MoveCurser(PointerEventArgs args)
    {
      // A time scale of zero or less means paused; the cursor is frozen.
      if (Time.timeScale <= 0)
        return;

      // Hover steering applies only to keyboard-and-mouse or touch input; other input types use
      // MoveJoypad.
      if (this.inputType == InputType.KeyboardAndMouse || this.inputType == InputType.TouchDevice)
      {
        // While the hand grips a throttle the cursor stays put, so the grip is not pulled away.
        if (!this.handView.holdingThrottle())
        {
          this.curserPosition.MoveTo(args.Position);
        }
        this.onDown = false;
        this.onUp = false;
      }
    }

    private void OnDown(PointerEventArgs args)
    {
      // Any hand that is not Left is treated as the right hand.
      if (this.handView.hand == Hand.Left)
      {
        this.inputSignals.LeftAuxilliary.OnDown.Dispatch();
      }
      else
      {
        this.inputSignals.RightAuxilliary.OnDown.Dispatch();
      }
    }

    private void OnUp(PointerEventArgs args)
    {
      if (this.handView.hand == Hand.Left)
      {
        this.inputSignals.LeftAuxilliary.OnUp.Dispatch();
      }
      else
      {
        this.inputSignals.RightAuxilliary.OnUp.Dispatch();
      }
    }

    public void MoveJoypad(Vector2 value)
    {
      if (Time.timeScale <= 0)
        return;
      // The stick moves the cursor only in Idle, Active, Interact or Returning and not while
      // holding a throttle.
      if (this.handView.isActiveorIdle() && !this.handView.holdingThrottle())
      {
        // Example: value (1, 0), deltaTime 0.02 and joystickSpeed 1 move the marker 0.02 units
        // along x; ClosestPointOnBounds then clamps it inside the collider's bounding box.
        this.joystickPosition.position = this.meshCollider.ClosestPointOnBounds(this.joystickPosition.position + new Vector3(value.x, value.y, 0.0f) * Time.deltaTime * this.joystickSpeed);
        // The ray starts at the main camera and passes through the marker, so the cursor lands on
        // what the camera sees behind it.
        Ray ray = new Ray(Camera.main.transform.position, this.joystickPosition.position - Camera.main.transform.position);
        RaycastHit[] hits = Physics.RaycastAll(ray, 1000);
        // RaycastAll returns hits in no set order; sorting by distance makes the loop pick the
        // nearest clickable.
        Array.Sort(hits, (x, y) => x.distance.CompareTo(y.distance));
        
        foreach (RaycastHit hit in hits)
        {
          var clickable = hit.transform.GetComponent<Calratec.InputManager.IClickable>();
          if(clickable != null)
          {
            this.curserPosition.MoveTo(hit.point);
            return;
          }
        }
      }
    }

    public void SetControls(InputType type)
    {
      this.inputType = type;
    }
  }
}
