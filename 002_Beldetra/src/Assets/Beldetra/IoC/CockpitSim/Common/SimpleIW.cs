/*
 * View that moves an interaction wheel onto whichever interactable item the SetInteractableItem
 * signal names, and plays its button animation while an item is set. OnConstruct builds the Unity
 * wrappers and the wheel positioner before it starts listening, so the positioner exists when the
 * first item arrives. OnDestroy removes the listener again, and each LateUpdate lets the
 * positioner place the wheel relative to the main camera.
 */
using Beldetra.Player.Move;
using strange.extensions.mediation.impl;
using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using UnityEngine;
using UnityWrappers;
using Beldetra.Common;
using Assets.Beldetra.IoC.CockpitSim.Common;
using Assets.Beldetra.IoC.CockpitSim._View;

namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public class SimpleIW : View {

	    public IUnityVars _theUnityVars;
	    public IWheelPositionerUnityI PositionerUnityI;

	    [InspectorVarAttribute]
	    public Camera GuiCamera;
	    [InspectorVarAttribute]
	    public Animator TheAnimator;
	    [InspectorVarAttribute]
	    public Transform WheelTransform;

        [Inject]
        public SetInteractableItem setInteractableItemSignal { get; set; }

        private InteractableView currentItem;

        [PostConstruct]
        public void OnConstruct()
        {
            Init();
            setInteractableItemSignal.AddListener(this.SetNextItem);
        }

        public void OnDestroy()
        {
            setInteractableItemSignal.RemoveListener(this.SetNextItem);
        }

        /// <summary>
        /// The positioner is built from the inspector-assigned wheel transform and GUI camera, plus
        /// the screen size read at this moment.
        /// </summary>
        void Init () 
	    {
		    _theUnityVars = new UnityVars ();
            PositionerUnityI = new WheelPositionerUnityI ()
            {
			    _transform = WheelTransform,
			    _guiCamera = GuiCamera.ToUnity(),
			    screenSize = new UnityVars ().GetScreenSize ()
            };
            PositionerUnityI.Init ();
	    }

        public void SetNextItem(InteractableView item)
        {
            currentItem = item;
            // The button flag is cleared in both branches. For a new item, LateUpdate sets it true
            // again on the next late update; a null item sends the wheel to a null destination and
            // leaves the flag off.
            if (currentItem != null)
            {
                this.TheAnimator.SetBool("button", false);
                PositionerUnityI.SetNextDestination(new WheelDesitination(currentItem.AButtonPosition));
                PositionerUnityI.SetCurrentDestinationToNextDestination();
            }
            else
            {
                PositionerUnityI.SetNextDestination(null);
                PositionerUnityI.SetCurrentDestinationToNextDestination();
                this.TheAnimator.SetBool("button", false);
            }
        }

	    public void LateUpdate()
	    {
		    if(currentItem != null)
		    {
			    TheAnimator.SetBool("button", true); 
		    }
		    PositionerUnityI.LateUpdate (_theUnityVars.MainCamera);
	    }
    }
}
