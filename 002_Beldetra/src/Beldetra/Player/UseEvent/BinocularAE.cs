/*
 * Animation-event handler for the binoculars interaction state. Init points it at that state on
 * the player's animator, layer 0, and registers one callback that reparents the binoculars to
 * Aled's hand.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;

namespace Beldetra.Player.UseEvent
{
    public class BinocularAE : AnimationEventHandler
    {
        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        [Inject]
        public AledLeftHandId TheAledLeftHand { get; set; }

        [Inject]
        public AledMoverId TheAled { get; set; }

        [Inject]
        public BinocularItem Binoculars { get; set; }

        public override void Init()
        {
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Binoculars);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);
            // At the 0.28 mark of the state, move the binoculars' active pivot onto Aled's left
            // hand and mark them as held by Aled.
            Add(.28f, TakeBinoculars);
            SetType(EventType.AutoRemove);
            InitPost();
        }

        void TakeBinoculars()
        {
            Binoculars.ParentToAled();
        }
    }
}
