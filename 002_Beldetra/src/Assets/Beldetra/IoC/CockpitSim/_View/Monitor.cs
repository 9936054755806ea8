/*
 * Plays the "bad" trigger on one of three animators (oxygen, text or image) when asked. It also
 * stops and restarts all three together on pause and resume.
 */
using Calratec.Scripts;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class Monitor : PauseableView
    {
        public Animator oxygen;
        public Animator text;
        public Animator image;

        public void EjectOxygen()
        {
            oxygen.SetTrigger("bad");
        }

        public void ShowWarning1()
        {
            text.SetTrigger("bad");
        }

        public void ShowWarning2()
        {
            image.SetTrigger("bad");
        }

        public override void OnPause()
        {
            base.OnPause();
            // Setting speed to 0 freezes each animator in place instead of resetting it.
            oxygen.speed = 0;
            text.speed = 0;
            image.speed = 0;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Resume sets the speed to 1, so any other animator speed set elsewhere is lost.
            oxygen.speed = 1;
            text.speed = 1;
            image.speed = 1;
        }
    }
}
