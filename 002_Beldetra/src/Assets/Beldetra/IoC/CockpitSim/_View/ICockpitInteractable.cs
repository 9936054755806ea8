using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public enum CockpitObjType
    {
        Button,
        Switch,
        Knob,
        Throttle
    }

    public enum Hand
    {
        Left,
        Right
    }

    public enum HandStates
    {
        Locked,      // Hand movment managed by model
        Idle,         // Hand is idle, hand cursor is following mouse
        Active,      // Hand is active mode, attached to an object
        Interact,   // Hand is pressing the current interactable object
        Returning       // Hand is returning to previous position, cancel action
    }

    /// <summary>
    /// Both IHand and IInteractableObj split an interaction into separate Down and Up calls.
    /// </summary>
    public interface IHand
    {
        Hand Hand { get; }
        bool isActive();
        bool isMoving();
        bool holdingThrottle();
        void GiveControl();
        void OnRest();
        void MoveActive();
        void Return();
        void OnReturn();
        void InteractDown();
        void InteractUp();
        bool MoveToObject();
        void Interact();
        void FlickSwitch();
        void Lock();
    }

    /// <summary>
    /// CurrentState is read-only, so state changes go through Rest, Activate, Interact, Return or
    /// Lock.
    /// </summary>
    public interface IHandStateMachine
    {
        HandStates CurrentState { get;}
        bool isIdle();
        bool isActive();
        bool canInteract();
        void Update();
        void Interact();
        void Rest();
        void Activate();
        void Return();
        void Lock();
    }

    /// <summary>
    /// InteractDown, InteractStay and InteractUp are separate calls. Highlighted and On are
    /// read-only, so each object updates them itself.
    /// </summary>
    public interface IInteractableObj
    {
        Transform HandPosition { get; }
        CockpitObjType Type { get; }
        bool Highlighted { get; }
        bool On { get; }
        bool IsHoldable();
        void OnStartInteract();
        void InteractDown();
        void InteractUp();
        void InteractStay();
        void CurserEnter();
        void CurserLeave();
        void CurserOver(Vector3 position);

        void OnPause();
        void OnResume();
    }
}
