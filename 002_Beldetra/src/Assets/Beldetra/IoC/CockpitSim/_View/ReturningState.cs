/*
 * Each frame, the finger is moved toward the cursor until the hand detects arrival and rests.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class ReturningState : HandState {
    public ReturningState(HandStates state, IHand hand)
      : base(state, hand)
    {
        this.OnStay += this.OnStayMethod;
    }

    private void OnStayMethod()
    {
      this.Hand.OnReturn();
    }
  }
}
