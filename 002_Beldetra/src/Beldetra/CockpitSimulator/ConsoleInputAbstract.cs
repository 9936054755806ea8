/*
 * Base for cockpit inputs operated by a hand: subclasses implement Move and OnStopInteract and may
 * override OnInteract. OnStart subscribes two handlers to the manager's OnLockControls. One sets
 * miniGameOver, which Button checks before firing its action; the other turns off highlighting.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
    public abstract class ConsoleInputAbstract : CockpitSimulatorMono
    {
        public InputType Type;

        private bool _highlighted;

        public bool highlighted
        {
            get { return _highlighted; }
        }

        protected bool miniGameOver;
        private bool allowHighlight = true;

        public abstract void OnStopInteract(HandMovement Hand);

        public abstract void Move(Vector2 joypad);

        protected override void OnStart()
        {
            base.OnStart();

            CockpitSimulatorManager.OnLockControls += () =>
            {
                miniGameOver = true;
            };

            CockpitSimulatorManager.OnLockControls += () =>
            {
                allowHighlight = false;
                Unhighlight();
            };
        }

        public virtual void OnInteract(HandMovement Hand)
        {
            
        }
        
        public void Highlight()
        {
            
        }

        public void Unhighlight()
        {
            
        }

    }

}
