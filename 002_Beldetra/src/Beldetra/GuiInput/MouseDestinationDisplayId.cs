/*
 * Plays a destination marker animation each time FireDisplay is dispatched. Start hides the
 * object, finds its Animator and builds an AnimatorMachine over the marker's animator states.
 * FireDisplay shows the object and calls ResetPoint then SetPoint on fresh animator parameters.
 * Leaving the BaseLayer_Point state hides the object again. The machine is advanced from OnUpdate
 * and LateUpdate.
 */
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class MouseDestinationDisplayId : Id
    {
        #region ..Variables

        private readonly SignalHandler _signalHandler = new SignalHandler();
        private Animator _animator;
        public AnimatorMachine TheAnimatorMachine;

        #endregion

        #region ..Injects

        [Inject] public MouseDestinationDisplaySignals TheSignals { get; set; }

        #endregion

        [UnityMessage]
        protected override void OnStart()
        {
            // The marker stays hidden until the first FireDisplay.
            gameObject.SetActive(false);

            _animator = this.FindMe<Animator>();

            _signalHandler.AddActionToSignal(() =>
            {
                gameObject.SetActive(true);
                // A new parameter wrapper is built per dispatch, around the cached _animator.
                var anim = new MouseDestAnimatorParams {TheAnimator = _animator};
                anim.ResetPoint();
                anim.SetPoint();
            }, TheSignals.FireDisplay);

            var signals = new MouseDestAnimatorSignals();

            // The exit handler is subscribed before the machine is built from the same signals
            // instance, whose state list the machine watches.
            _signalHandler.AddActionToSignal(() => { gameObject.SetActive(false); },
                signals.BaseLayer_Point.OnExit);

            TheAnimatorMachine = new AnimatorMachine(_animator, signals.GetStateList());
        }

        [UnityMessage]
        protected override void OnDestroy()
        {
            _signalHandler.RemoveAll();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            TheAnimatorMachine.Update();
        }

        public void LateUpdate()
        {
            TheAnimatorMachine.LateUpdate();
        }
    }
}
