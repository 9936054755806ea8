/*
 * Each frame, the hand is moved toward its object; on the first arrival it interacts once.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class InteractingState : HandState {
    private bool interPos;
    private bool interact;

    public InteractingState(HandStates state, IHand hand) : base(state, hand)
    {
      this.OnEnter += this.OnEnterMethod;
      this.OnStay += this.OnStayMethod;
    }

    private void OnEnterMethod()
    {
       // Flags are reset on every entry, so each new interaction fires again.
       this.interact = false;
       this.interPos = false;
    }


    private void OnStayMethod()
    {
      // MoveToObject keeps returning true after arrival; the interact flag stops Interact from
      // being called every frame.
      if(this.Hand.MoveToObject() && !this.interact)
      {
        this.interact = true;
        this.Hand.Interact();
      }
    }
  }
}
