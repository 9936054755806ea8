/*
 * Connects a CameraLookAtTarget to the camera signals. When the view raises registerWithCamera,
 * its transform is sent out through SetLookAtTransform. Each SetActiveCameraOffset signal then
 * sets the target's vertical offset.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CameraLookAtMediator : Mediator
    {
        [Inject]
        public CameraLookAtTarget view { get; set; }
        [Inject]
        public SetLookAtTransform setLookAt { get; set; }
        [Inject]
        public SetActiveCameraOffset setCameraSignal { get; set; }

        public override void OnRegister()
        {
            view.registerWithCamera.AddListener(SetLookAtTransform);
            setCameraSignal.AddListener(SetOffset);
        }

        void SetOffset(CinemaTarget target)
        {
            // A cut uses YOffsetInstant, which moves the point at once and clears its follow
            // velocity. Any other change sets only the goal offset, so Update eases toward it.
            if(target.isCut)
            {
                view.YOffsetInstant = target.yOffset;
            }
            else
            {
                view.YOffset = target.yOffset;
            }
        }

        void SetLookAtTransform()
        {
            setLookAt.Dispatch(view.transform);
        }
    }
}
