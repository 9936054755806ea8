/*
 * Switches the view to a chosen cutscene camera. It can first ask for a lerp from the current main
 * camera. It then dispatches either the parameterless cinema camera signal or the cutscene camera
 * signal with the chosen camera, and continues on output 0 within the same call. The three signals
 * are looked up on DialogueTree the first time each is read and cached on the node.
 */
using ParadoxNotion.Design;
using UnityEngine;
using NodeCanvas.Framework;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;

namespace Calratec.DialogueTrees
{
    [Name("Switch Camera")]
    [Description("Send an event to trigger a camera cut")]
	[Icon("Set")]
	public class SwitchCameraNode : DTNode
	{
        // Signals must be declared here (and not directly in node constructor) because the node constructor will end up being
        // run not on the main thread and raise a thread access exception
        private Assets.Beldetra.IoC.Cinema.UseCustsceneCameraSignal _cutsceneCamSignal;
        /// <summary>
        /// Cached after the first read; like the two getters below, it defers the DialogueTree
        /// lookup until execution.
        /// </summary>
        public UseCustsceneCameraSignal CutsceneCamSignal
        {
            get
            {
                if(_cutsceneCamSignal == null)
                {
                    _cutsceneCamSignal = DialogueTree.CutsceneCameraSignal;
                }
                return _cutsceneCamSignal;
            }
        }

        private Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera _cinemaCameraSignal;
        public UseCinemaCamera CinemaCameraSignal
        {
            get
            {
                if(_cinemaCameraSignal == null)
                {
                    _cinemaCameraSignal = DialogueTree.CinemaCameraSignal;
                }
                return _cinemaCameraSignal;
            }
        }

        private Assets.Beldetra.IoC.Cinema.Common.LerpCurrentCamera _lerpCurrentCamera;
        public LerpCurrentCamera LerpCurrentCamera
        {
            get
            {
                if(_lerpCurrentCamera == null)
                {
                    _lerpCurrentCamera = DialogueTree.LerpCurrentCamera;
                }
                return _lerpCurrentCamera;
            }
        }
        
        /// <summary>
        /// Cinema is handled by its own parameterless signal; every other value is passed to the
        /// cutscene camera signal.
        /// </summary>
        public CutsceneCameras Camera;

        public bool LerpToCamera;

        protected override Status OnExecute(Component agent, IBlackboard bb)
        {
            status = Status.Running;

            if(LerpToCamera)
            {
                // Fully qualified because the Camera field shadows the UnityEngine type name. The
                // lerp request goes out before the camera switch and carries whatever camera is
                // main at that moment.
                LerpCurrentCamera.Dispatch(UnityEngine.Camera.main);
            }

            if(Camera == CutsceneCameras.Cinema)
            {
                CinemaCameraSignal.Dispatch();
            }
            else
            {
                CutsceneCamSignal.Dispatch(Camera);
            }

            // The node completes synchronously and does not wait for the camera change to finish.
            status = Status.Success;
            CalratecDialogueTree.Continue(0);

            return status;
        }

        public override bool AllowSkip
        {
            get
            {
                return false;
            }
        }

        void OnCallback()
        {
            if(status == Status.Running)
            {
                status = Status.Success;
                CalratecDialogueTree.Continue(0);
            }
        }
	}
}
