/*
 * Connects the pilot's full-body IK to the two hand target transforms and exposes the animator's
 * hand and lower-arm bones. The Animator is fetched in OnAwake, so the bone getters work before
 * OnStart. OnStart fetches it again, gets the FullBodyBipedIK and assigns the two effector
 * targets. Pausing freezes the animator by setting its speed to 0, and resuming sets it to 1.
 */
using UnityEngine;
using RootMotion.FinalIK;
using Calratec.Scripts;

namespace Beldetra.CockpitSimulator
{
    public class CockpitIKControler : PauseableView
    {

        FullBodyBipedIK IK;
        Animator animator;

        public Transform leftHandObj;
        public Transform rightHandObj;

        Plane panelPlane;

        public bool ikActive = true;

        protected override void OnStart()
        {
            base.OnStart();

            animator = GetComponent<Animator>();

            IK = GetComponent<FullBodyBipedIK>();

            IK.solver.leftHandEffector.target = leftHandObj;
            IK.solver.rightHandEffector.target = rightHandObj;
        }

        protected override void OnAwake()
        {
            base.OnAwake();

            animator = GetComponent<Animator>();
        }

        public Transform GetLeftHand()
        {
            return animator.GetBoneTransform(HumanBodyBones.LeftHand);
        }

        public Transform GetRightHand()
        {
            return animator.GetBoneTransform(HumanBodyBones.RightHand);
        }

        public Transform GetLeftElbow ()
        {
            return animator.GetBoneTransform(HumanBodyBones.LeftLowerArm);
        }

        public Transform GetRightElbow()
        {
            return animator.GetBoneTransform(HumanBodyBones.RightLowerArm);
        }

        public override void OnPause ()
        {
            animator.speed = 0;
        }

        public override void OnResume ()
        {
            // Resets to 1 rather than to any speed set before the pause.
            animator.speed = 1;    
        }

    }
}
