/*
 * Used for both the Idle and Locked states; each frame it steers the wrist back to its resting
 * position.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class RestingState : HandState {
    public RestingState(HandStates state, IHand hand)
      : base(state, hand)
    {
        this.OnStay += this.OnStayMethod;
    }

    private void OnStayMethod()
    {
      this.Hand.OnRest();
    }
  }
}
