/*
 * Starts a level according to the saved player level state. OnStart begins the cinema and finds
 * the Aled item, then takes one of three paths. For Intro it enables the intro object; for
 * TeaSpill it seats the player at Location and runs the tea-spill dialogue; for any other state it
 * starts the game at once. StartIntroDialogue, wired to IntroSignals.StartIntroDialogue, seats the
 * player the same way and runs the intro dialogue coroutine. Update then watches the player
 * animator's layer 1 for the tutorial1 state and dispatches its enter, stay and exit signals.
 * IntroAE is initialized with that same state.
 */
using Calratec.Dialog;
using Calratec.InputManager.Model;
using Calratec.Signals;
using Beldetra.Common;
using Beldetra.Demo;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Story;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Beldetra.IoC.Cinema.Model;
using global::Assets.Beldetra.IoC.Cinema._View;
using strange.extensions.mediation.impl;
using Beldetra.Loader;
using Beldetra.Refactored;

namespace Beldetra.Demo
{
    public class InitIntroSequence : View
    {
        [InjectAttribute]
        public ICinemaModel CinemaModel { get; set; }

        [InjectAttribute]
        public IInputTypeModel InputModel { get; set; }

        [InjectAttribute]
        public PlayerSignals thePlayerSignals { get; set; }

        [InjectAttribute]
        public IntroSignals introSignals { get; set; }
        [InjectAttribute]
        public Calratec.GameSignals TheGameSignals { get; set; }

        [InjectAttribute]
        public AledSpillFinishAE AledSpillFinish { get; set; }

        [InjectAttribute]
        public AledMug AledMug { get; set; }

        public GameObject GameIntroObj;
        public bool StartInIntroState = false;
        public bool StartInTeaSpillState = false;
        public GameObject Player;
        public Transform Location;

        public Animator PlayerAnimator;
        public string IntroAnimation;

        public AledItem Aled;
        public Transform AledHand;
        public Transform AledMugPivot;

        public PlayerAnimationEvents AlAnimEvent;

        [InjectAttribute]
        public IPlayerMoveMono thePlayer { get; set; }

        [InjectAttribute]
        public Story.ProgressStorySignal progressStory { get; set; }

        [InjectAttribute]
        public IntroAE IntroAE { get; set; }

        public Beldetra.SpecialAction.AbstractAction CowAnimation;

        /// <summary>
        /// Static so the instance field initializer below can use it. The StringToHash result is
        /// what Update compares against fullPathHash.
        /// </summary>
        private static string fullPath = "FaceLayer.tutorial.tutorial1";
        private SignalStateMachineState tutorialDialogueState = 
            new SignalStateMachineState(
                fullPath, 
                Animator.StringToHash(fullPath));

        private  CinemaView _cinemaView;

        /// <summary>
        /// Finds CinemaView on first use and caches it. Unity's null check also treats a destroyed
        /// view as missing and finds it again.
        /// </summary>
        private CinemaView theCinemaView
        {
            get
            {
                if (_cinemaView == null)
                {
                    _cinemaView = Finder.FindMe<CinemaView>();
                }
                return _cinemaView;
            }
        }
        private SignalHandler thSignalHandler;

        [PostConstruct]
        public void OnConstruct()
        {
            // The handler records the subscription so OnDestroy can drop it with RemoveAll. The
            // null check there covers OnDestroy running without OnConstruct.
            thSignalHandler = new SignalHandler();
            thSignalHandler.AddActionToSignal(
                new Action(StartIntroDialogue),
                introSignals.StartIntroDialogue);

            // IntroAE receives the same state object whose signals Update dispatches, so its
            // events follow the tutorial1 state.
            IntroAE.Init(tutorialDialogueState);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (thSignalHandler != null)
            {
                thSignalHandler.RemoveAll();
            }
        }


        protected override void OnAwake()
        {
            base.OnAwake();
        }


        /// <summary>
        /// Set by StartIntroDialogCo; while false, Update does no tracking.
        /// </summary>
        private bool _introDialogue = false;
        void Update()
        {

            if (_introDialogue)
            {
                if (thePlayer.TheUnityAnimator.GetCurrentAnimatorStateInfo(1).fullPathHash == tutorialDialogueState.GetNameHash())
                {
                    // OnEnter is sent only on the first matching frame. OnStay is sent on every
                    // matching frame.
                    if (!_enteredTutorial1)
                    {
                        tutorialDialogueState.OnEnter.Dispatch();
                        _enteredTutorial1 = true;
                    }

                    tutorialDialogueState.OnStay.Dispatch();

                }
                else
                {
                    // Frames outside the state before it was first entered are ignored. Only
                    // leaving after entry sends OnExit and stops tracking.
                    if (_enteredTutorial1)
                    {
                        tutorialDialogueState.OnExit.Dispatch();
                        _introDialogue = false;
                    }
                }
            }
        }


        [Inject]
        public PlayerItemCollectorSignals ItemCollector { get; set; }


        [InjectAttribute]
        public GameSession Session { get; set; }

        protected override void OnStart()
        {
            base.OnStart();

            CinemaModel.StartCinema();

            // Replaces any Aled set in the inspector with the one found in the scene.
            Aled = Finder.FindMe<AledItemId>().GenericItem;

            // The save stores the level state as an int, so the enum is cast for the comparison.
            if (Session.TheFile.NowLevel.Player.PlayerLevelState == (int)PlayerLevelState.Intro)
            {
                this.ItemCollector.SetEnabled.Dispatch(false);
                GameIntroObj.SetActive(true);
            }
            else if (Session.TheFile.NowLevel.Player.PlayerLevelState == (int)PlayerLevelState.TeaSpill)
            {
                // The NavMeshAgent is disabled so it does not drive the transform while the player
                // is placed at Location and moved by root motion.
                thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent.enabled = false;

                this.Player.transform.position = this.Location.position;
                this.Player.transform.rotation = this.Location.rotation;

                thePlayer.TheAnimatorParams.Sitting = true;
                this.PlayerAnimator.Play(this.IntroAnimation);


                this.ItemCollector.SetEnabled.Dispatch(false);

                // Root motion lets the sitting intro animation move the player rather than the
                // agent.
                thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;

                Transform leftHandPivot = FinderComponentExtensions.FindItemComponentId<MugAledTakePivotId>(AledMug.TheId).transform; 
                Transform leftHand = Finder.FindId<AledLeftHandId>().transform;
                // Attaches the mug to Aled's left hand at the mug's take pivot.
                AledMug.SetActivePivot(leftHandPivot, leftHand);

                // StartGame is not dispatched here; the coroutine sends it after its delays.
                this.StartCoroutine(StartTeaspillDialog());
            }
            else
            {
                TheGameSignals.StartGame.Dispatch();
            }

        }

        public void StartIntroDialogue()
        {
            // Without a Player assigned, nothing happens and the intro dialogue coroutine is not
            // started.
            if (this.Player != null)
            {
                thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent.enabled = false;

                this.Player.transform.position = this.Location.position;
                this.Player.transform.rotation = this.Location.rotation;

                thePlayer.TheAnimatorParams.Sitting = true;
                this.PlayerAnimator.Play(this.IntroAnimation);


                this.ItemCollector.SetEnabled.Dispatch(false);

                thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;

                this.StartCoroutine(StartIntroDialogCo());
            }

        }

        [InjectAttribute]
        public Calratec.InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        [InjectAttribute]
        public InteractionWheelsAnimatorSignals IWheelAnimatorSignals { get; set; }

        /// <summary>
        /// Sits the player, turns item collection off and puts the player in the Cockpit state,
        /// then waits 0.5 s before finishing.
        /// </summary>
        private IEnumerator SitInChairAction()
        {
            thePlayer.TheAnimatorParams.Sitting = true;
            this.ItemCollector.SetEnabled.Dispatch(false);

            thePlayerSignals.SetState.Dispatch(PlayerState.Cockpit);

            yield return new WaitForSeconds(0.5f);

        }

        private bool _enteredTutorial1 = false;

        /// <summary>
        /// The order is: Aled talks and tutorial tracking starts, StartGame is sent after 0.1 s,
        /// and then the sit-in-chair steps run.
        /// </summary>
        private IEnumerator StartIntroDialogCo()
        {
            Aled.OnTalk();
            _introDialogue = true;

            yield return new WaitForSeconds(0.1f);
            TheGameSignals.StartGame.Dispatch();

            yield return SitInChairAction().ToCoroutine(this);

        }

        /// <summary>
        /// Waits 0.2 s before starting the spill, then a further 0.5 s before StartGame. With mouse
        /// input, Aled is then made the interaction wheel's current item.
        /// </summary>
        private IEnumerator StartTeaspillDialog()
        {
            yield return new WaitForSeconds(0.2f);
            AledSpillFinish.Init();
            CowAnimation.PerformAction();

            this.ItemCollector.SetEnabled.Dispatch(false);

            thePlayerSignals.SetState.Dispatch(PlayerState.Cockpit);

            Aled.OnTalk();

            yield return new WaitForSeconds(0.5f);
            TheGameSignals.StartGame.Dispatch();

            if (InputModel.InputType == InputType.Mouse)
            {
                TheInteractionWheelSignals.SetNowItem.Dispatch(Aled);
            }
        }



    

    }
}
