/*
 * Wraps one hand's Animator parameters, picking the Right or Left variant of each by the hand
 * field. Point and Grab are kept exclusive: setting either to true first clears the other. Reach
 * reads the ButtonDistance float for the right hand. SwitchUp and SwitchDown fire triggers shared
 * by both hands.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandAnimator : View {
    public Animator animator;
    public Hand hand;

    public bool Point
    {
      get
      {
        // Any hand value other than Right reads the Left parameter, while the setter writes only
        // for Right or Left.
        if(this.hand == Hand.Right)
        {
          return this.animator.GetBool("RightPoint");
        }
        else
        {
          return this.animator.GetBool("LeftPoint");
        }
      }
      set
      {
        // Clearing Grab here calls the Grab setter with false, which does not touch Point again,
        // so the two setters never recurse.
        if(value)
        {
          this.Grab = false;
        }

        if(this.hand == Hand.Right)
        {
          this.animator.SetBool("RightPoint", value);
        }
        else if (this.hand == Hand.Left)
        {
          this.animator.SetBool("LeftPoint", value);
        }
      }
    }

    public bool Grab
    {
      get
      {
        if(this.hand == Hand.Right)
        {
          return this.animator.GetBool("RightGrab");
        }
        else
        {
          return this.animator.GetBool("LeftGrab");
        }
      }
      set
      {
        // The mirror of Point: grabbing drops the pointing pose first.
        if(value)
        {
          this.Point = false;
        }

        if(this.hand == Hand.Right)
        {
          this.animator.SetBool("RightGrab", value);
        }
        else if (this.hand == Hand.Left)
        {
          this.animator.SetBool("LeftGrab", value);
        }
      }
    }

    public float Reach
    {
      get
      {
        // Only the right hand has a reach value; the left always reports 0.
        if(this.hand == Hand.Right)
        {
          return this.animator.GetFloat("ButtonDistance");
        }
        else
        {
          return 0;
        }

      }
      set
      {
        if(this.hand == Hand.Right)
        {
        }
      }
    }

    public void SwitchUp()
    {
      this.animator.SetTrigger("SwitchUp");
    }

    public void SwitchDown()
    {
      this.animator.SetTrigger("SwitchDown");
    }
  }
}
