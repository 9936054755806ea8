/*
 * Forwards its two public calls to the assigned left hand: one flicks the switch being interacted
 * with, the other starts the hand's return.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class FlickSwitchAnimator : View {
    public HandView leftHand;

    public void FlickSwitch()
    {
      this.leftHand.FlickSwitch(); 
    }

    public void AnimationEnd()
    {
      this.leftHand.Return();
    }
  }
}
