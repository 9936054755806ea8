/*
 * Drives the open-crate animation with three timed callbacks on the player's animator. UseCam
 * fires first: it puts the player in the SupplyCrate state, stops Aled and sends him to the
 * interaction spot. TakeBinoculars moves the binoculars into the player's left hand and dispatches
 * the OpenCrate story signal. EndCam plays the binocular dialogue, changes the player state again
 * and sends Aled to his final spot. The crate item is found in Init, and the dialogue is assigned
 * by SupplyCrateItem.Init just before it calls this Init.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;

namespace Beldetra.Player.UseEvent
{
    public class SupplyCrateAE : AnimationEventHandler
    {
        [Inject]
        public BinocularItem Binoculars { get; set; }

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        [Inject]
        public AledMoverId TheAled { get; set; }

        [Inject]
        public ProgressStorySignal ProgressStory { get; set; }

        [Inject]
        public AledOutsideItem TheAledOutsideItemId { get; set; }

        [Inject]
        public AledStateController StateController { get; set; }

        [Inject]
        public AledAnimator TheAledAnimator { get; set; }

        private SupplyCrateItem _supplyCrate;

        /// <summary>
        /// Assigned from the crate Id by SupplyCrateItem.Init. EndCam calls Play on it, so it must
        /// be set before that callback fires.
        /// </summary>
        public DTOwner BinocularDialogue;

        public override void Init()
        {
            _supplyCrate = Finder.FindMe<SupplyCrateItemId>().GenericItem;

            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_OpenCrate);

            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);

            Add(0, UseCam);
            Add(.79f, TakeBinoculars);
            Add(.98f, EndCam);

            SetType(EventType.AutoRemove);

            InitPost();
        }

        void UseCam()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.SupplyCrate);
            TheAledAnimator.ForceAnimatorToWalking();
            StateController.ToDevControl();
            TheAled.StopMovementAndSetToIdle();
            TheAled.SetTo(_supplyCrate.AledDestinationDurringPlayerInteraction);
        }

        void TakeBinoculars()
        {
            Binoculars.ParentToEnglishLeftHand();
            ProgressStory.Dispatch(StoryStates.OpenCrate);
        }

        void EndCam()
        {
            BinocularDialogue.Play();
            ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
            StateController.ToDevControl();
            TheAled.SetTo(_supplyCrate.AledDestination);
            // SpecialState is stored as an int, so the enum value is cast.
            TheAledOutsideItemId.SpecialState = (int) AledOutsideItemId.SpecialStates.AtCliffEdge;
        }
    }
}
