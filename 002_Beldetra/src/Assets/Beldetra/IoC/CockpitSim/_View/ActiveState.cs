/*
 * Each frame in the Active state, the hand's wrist is moved to follow the cursor.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
  public class ActiveState : HandState
  {
    public ActiveState(HandStates state, IHand hand)
      : base(state, hand)
    {
        this.OnStay += this.OnStayMethod;
    }

    private void OnStayMethod()
    {
      this.Hand.MoveActive();
    }
  }
}
