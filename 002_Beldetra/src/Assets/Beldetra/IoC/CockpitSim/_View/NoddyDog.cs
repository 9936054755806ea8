/*
 * A pokeable dashboard dog whose "Panic" animation follows the cockpit threat level, because
 * NoddyDogMediator reads model.Threat every frame and passes it to SetPanic. Starting an
 * interaction moves the camera to CamPos. A poke fires the "Poke" trigger and dispatches a null
 * camera position.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim.Model;
using HighlightingSystem;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class NoddyDog : InteractableView
    {
        public Transform CamPos;
        public Animator animator;
        public Highlighter headHighlighter;

        private float minPanic = 0f;
        
        [Inject]
        public SetCameraPosition setCamPos { get; set; }

        protected override void OnStart()
        {

            base.OnStart();

            // minPanic is 0, so the dog starts calm until the mediator's first Update.
            SetPanic(minPanic);

        }

        public override void OnStartInteract()
        {
            setCamPos.Dispatch(CamPos);
        }

        public override void InteractDown()
        {
            base.InteractDown();
            animator.SetTrigger("Poke");
            setCamPos.Dispatch(null);
        }      

        public override void Highlight()
        {
            if (_highlightableObject == null)
            {
                Debug.LogError("Missing highlighter on " + name);
                return;
            }

            headHighlighter.ConstantOn(Color.white, 0.25f);
            _highlightableObject.ConstantOn(Color.white, 0.25f);
        }

        public override void Unhighlight()
        {
            if (_highlightableObject == null)
            {
                Debug.LogError("Missing highlighter on " + name);
                return;
            }

            headHighlighter.ConstantOff(0.25f);
            _highlightableObject.ConstantOff(0.25f);
        }

        public void SetPanic(float value)
        {
            // Positive values are scaled by 1.5/5 = 0.3, so a threat of 5 gives 1.5 and a threat
            // of 2 gives 0.6; zero and negative values pass through unchanged.
            if (value > 0)
            {
                value = value / 5f * 1.5f;
            }
            animator.SetFloat("Panic", value);
        }
    }
    
    public class NoddyDogMediator : Mediator
    {
        [Inject]
        public NoddyDog view { get; set; }

        [Inject]
        public ICockpitSimModel model { get; set; }

        public override void OnRegister()
        {
            
        }

        void Update()
        {
            // Runs each frame because a Mediator is a Unity MonoBehaviour, so the panic follows
            // threat changes without any signal.
            view.SetPanic(model.Threat);
        }
    }
}
