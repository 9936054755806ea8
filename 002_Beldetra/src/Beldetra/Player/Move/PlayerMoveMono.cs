/*
 * Binds the player character's Unity objects to the injected PlayerMove model and forwards frame,
 * late-frame, pause and resume calls to it. PostConstruct runs once and wires the animator, nav
 * agent, destination handler, head mover and IK helpers into PlayerMove. It then registers
 * animator-state signal handlers that switch root motion, player state, foot IK, head rotation and
 * level loading as animations enter and exit. Update runs PlayerMove, then the nav agent/obstacle
 * pair, then eases the body's yaw toward the pending turn angle while turning is allowed.
 * Walking-state signals drive the idle animation handler, and step and turn states gate turning
 * through _allowTurn and _inStep.
 */
using System;
using System.Collections.Generic;
using BGLog = BGLogging.BGLog;
using Calratec;
using Calratec.Scripts;
using Calratec.ValueObjects;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Beldetra.Story;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using Beldetra.AudioSystem;
using up.common;
using Calratec.Extensions;

namespace Beldetra.Player.Move
{
    [DoNotCover]
    public class PlayerMoveMono : PauseableView, IPlayerMoveMono
    {
        private PlayerMoveGrounder _footIk;
        /// <summary>
        /// _allowTurn is set by the Walking and TurnBlendTree enter handlers and cleared by
        /// ExitTurnableState. _inStep is true from any Step state's OnEnter until its OnExit. Both
        /// feed AllowTurn.
        /// </summary>
        private bool _allowTurn = true;
        private bool _inStep;

        private RootMotion.FinalIK.FullBodyBipedIK _fullIK;

        public float MaxAutoMoveSpeed
        {
            get
            {
                return theTestPlayer.MaxAutoMoveSpeed;
            }
            set
            {
                theTestPlayer.MaxAutoMoveSpeed = value;
            }
        }

        public bool AllowSprintInAutoMove
        {
            get
            {
                return theTestPlayer.AllowSprintInAutoMove;
            }
            set
            {
                theTestPlayer.AllowSprintInAutoMove = value;
            }
        }

        private Renderer _gloveRenderer;
        /// <summary>
        /// The grounder is looked up through FindMe on first read and kept in _footIk, so
        /// EnableFootIK and DisableFootIK do not search again. The null check runs on every read,
        /// so a lookup that returned null is tried again next time.
        /// </summary>
        private PlayerMoveGrounder FootIK
        {
            get
            {
                if (_footIk == null)
                {
                    _footIk = this.FindMe<PlayerMoveGrounder>();
                }
                return _footIk;
            }
        }

        public bool InIntro { get { return TheIdleAnimationSetterHandler.InIntro; } set { TheIdleAnimationSetterHandler.InIntro = value; } }

        /// <summary>
        /// Resolved with GetComponent on this GameObject on first use, then cached.
        /// </summary>
        private RootMotion.FinalIK.FullBodyBipedIK FullIK
        {
            get
            {
                if (_fullIK == null)
                {
                    _fullIK = GetComponent<RootMotion.FinalIK.FullBodyBipedIK>();
                }
                return _fullIK;
            }
        }

        private SignalHandler _theSignalHandler;

        public static bool InputsEnabled;
        [InspectorVar]
        public Transform HeadTransform;
        public Transform LeftHand;
        [InspectorVar]
        public Transform PlayerTransform;
        [InspectorVar]
        public Transform RightHand;
        [InspectorVar]
        public Transform WorldDestination;
        public PlayerMoveAnimatorParamSetter TheAnimatorParamSetter;

        float currentTurnSpeed;

        /// <summary>
        /// Turning needs three things: a turnable animator state (_allowTurn), no step in progress
        /// (_inStep), and the animator's Step parameter off. Update resets the turn velocity
        /// whenever this is false.
        /// </summary>
        public bool AllowTurn { get { return _allowTurn && !_inStep && !TheAnimatorParams.Step; } }

        public bool AllowStep
        {
            get
            {
                return theTestPlayer.AllowStep;
            }
        }

        [InspectorVar]
        public Animator destinationAnim;
        [InspectorVar]
        public PlayerIdleAudioClips idleAudio;

        /// <summary>
        /// Returns false while theTestPlayer has not been injected, rather than reading through a
        /// null reference.
        /// </summary>
        public bool CanBeInterrupted { get { return theTestPlayer != null && theTestPlayer.CanBeInterrupted; } }

        /// <summary>
        /// This handler is separate from _theSignalHandler, so the RemoveAll in
        /// ControlPlayerNavAgentActivation drops only the joypad subscription and leaves the
        /// animator bindings in place.
        /// </summary>
        SignalHandler _agentActivatorSignalHandler = new SignalHandler();

        public bool IsInTurnBlendTree
        {
            get
            {
                return theTestPlayer.IsInTurnBlendTree;
            }
        }

        public ActorNavPair TheNavPair;

        [Inject]
        public IEnglishAnimatorParams TheAnimatorParams { get; set; }

        [Inject]
        public PlayerMove theTestPlayer { get; set; }

        [Inject]
        public Calratec.InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        public IdleAnimationSetterHandler TheIdleAnimationSetterHandler;

        [Inject]
        public PlayerHeadMove ThePlayerHeadMove { get; set; }

        public Transform RightUnityHand { get; set; }

        public Transform LeftUnityHand { get; set; }

        [InspectorVar]
        public NavMeshAgent NavAgent;

        private bool _constructed;

        [InspectorVar]
        public Animator TheAnimator;

        public Animator TheUnityAnimator { get; set; }

        [Inject]
        public EnglishAnimatorSignals TheSignals { get; set; }

        [Inject]
        public PlayerStateSignals TheStateSignals { get; set; }

        public PlayerDestinationHandler ThePlayerDestinationHandler { get; set; }

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        [Inject]
        public PlayerJobManager TheJobManager { get; set; }

        [Inject]
        public IWheelGameMachine WheelGameMachine { get; set; }

        [Inject]
        public Calratec.Dialog.IDialogueModel DialogueModel { get; set; }

        [Inject]
        public PlayerItemCollectorSignals ItemCollector { get; set; }

        [Inject]
        public Calratec.ISceneLoader SceneLoader { get; set; }

        [Inject]
        public GameSessionController TheSessionController { get; set; }

        [Inject]
        public GameSession Session { get; set; }

        PlayerMoveNavAgentDriver _theNavAgentDriver;

        [Inject]
        public ProgressStorySignal ProgressStory { get; set; }

        public PlayerMoveNavAgentDriver GetTheNavAgentDriver()
        {
            return _theNavAgentDriver;
        }

        public NavMeshAgent GetNavMeshAgent()
        {
            return ThePlayerDestinationHandler.TheNavMeshAgent;
        }

        PlayerTransformObject _thePlayerTransformObject;

        /// <summary>
        /// Holds the renderers of every LOD level. PostConstruct fills it once, and the glove
        /// methods switch it opposite to the glove renderer.
        /// </summary>
        List<Renderer> _lODRenderers = new List<Renderer>();

        public PlayerTransformObject GetPlayerTransformObject()
        {
            // Creates the wrapper on first call and returns that same instance afterwards. All
            // callers therefore share its TheAngle, so an angle zeroed in TurnBlendTreeOnExit is
            // what UpdatePlayerRotation reads next.
            return _thePlayerTransformObject ?? (_thePlayerTransformObject = new PlayerTransformObject(transform));
        }

        public void ApplyRootMotionAndReturnToNormalState()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
            TheAnimatorParams.TheAnimator.applyRootMotion = true;
        }

        /// <summary>
        /// Hides every body LOD renderer and shows the glove. With no LODGroup the list is empty
        /// and only the glove changes. A missing glove renderer is skipped.
        /// </summary>
        public void PutOnRubberGlove()
        {
            foreach (var item in _lODRenderers)
            {
                item.enabled = false;
            }
            if(_gloveRenderer != null)
            {
                _gloveRenderer.enabled = true;
            }
        }

        public void RemoveRubberGlove()
        {
            foreach (var item in _lODRenderers)
            {
                item.enabled = true;
            }
            if (_gloveRenderer != null)
            {
                _gloveRenderer.enabled = false;
            }
        }

        /// <summary>
        /// Reached through ThePlayerSignals.SetTransform. It writes position and rotation straight
        /// onto the player transform, with ReenableNavMeshAgent called on PlayerMove's driver
        /// before and after the write.
        /// </summary>
        public void SetTransform(Vector3 position, Quaternion rotation)
        {
            theTestPlayer.TheNavAgentDriver.ReenableNavMeshAgent();
            GetPlayerTransformObject().TheTransform.position = position;
            GetPlayerTransformObject().TheTransform.rotation = rotation;
            theTestPlayer.TheNavAgentDriver.ReenableNavMeshAgent();
        }

        [PostConstruct]
        public void PostConstruct()
        {
            // Makes repeat calls do nothing, so the nav objects are not rebuilt and the signal
            // handlers are not registered a second time.
            if (_constructed)
            {
                return;
            }
            _constructed = true;
            this.ThePlayerHeadMove.thePlayer = GetPlayerTransformObject().TheTransform;
            var lodGroup = GetComponent<LODGroup>();
            if(lodGroup != null)
            {
                // Adds the renderers of each LOD level in turn. A renderer listed under several
                // levels is added once per level.
                for (int i = 0; i < lodGroup.lodCount; i++)
                {
                    _lODRenderers.AddRange(lodGroup.GetLODs()[i].renderers);
                }
            }
            // The glove renderer is found through RubberGloveEngId. RemoveRubberGlove runs right
            // away, so the character starts with body renderers on and the glove off.
            _gloveRenderer = this.FindId<RubberGloveEngId>().GetComponent<Renderer>();
            RemoveRubberGlove();
            TheUnityAnimator = TheAnimator;
            theTestPlayer.TheAnimatorSignals = TheSignals;
            theTestPlayer.InitAnimatorMachine(TheAnimator);
            _theSignalHandler = new SignalHandler();
            theTestPlayer.TheSignalHandler = _theSignalHandler;
            theTestPlayer.ThePlayerSignals = ThePlayerSignals;
            theTestPlayer.TheJobManager = TheJobManager;
            // The plain driver and the destination handler both wrap the inspector NavAgent.
            var navAgentDriver = new Beldetra.Common.NavAgentDriver(NavAgent);
            var actorToDestination = new ActorToDestination(GetPlayerTransformObject().TheTransform);
            // The destination handler must exist before the next driver is built. The
            // PlayerMoveNavAgentDriver constructor reads its agent through GetNavMeshAgent, and
            // that method reads ThePlayerDestinationHandler.TheNavMeshAgent.
            ThePlayerDestinationHandler = new PlayerDestinationHandler
            {
                WorldUnityDestination = WorldDestination,
                TheNavMeshAgent = NavAgent,
                TheNavAgentDriver = navAgentDriver
            };
            ThePlayerDestinationHandler.Init(GetPlayerTransformObject().TheTransform, false);
            _theNavAgentDriver = new PlayerMoveNavAgentDriver(this);
            // The joypad handler gets the plain driver, while PlayerMove gets the player-specific
            // driver set a few lines below. Both wrap the same NavAgent.
            theTestPlayer.TheActorJoypadMovementInputHandler = new ActorJoypadMovementInputHandler(GetPlayerTransformObject(), navAgentDriver);
            theTestPlayer.PlayerToDestination = actorToDestination;
            theTestPlayer.TheAutoPlaceActorToDestination = new AutoPlaceActorToDestination(GetPlayerTransformObject(), actorToDestination);
            theTestPlayer.TheNavAgentDriver = GetTheNavAgentDriver();
            RightUnityHand = RightHand;
            LeftUnityHand = LeftHand;
            TheAnimatorParams.TheAnimator = TheAnimator;
            TheAnimatorParamSetter = new PlayerMoveAnimatorParamSetter();
            TheIdleAnimationSetterHandler = new IdleAnimationSetterHandler(TheAnimatorParams, WheelGameMachine, DialogueModel, TheInteractionWheelSignals, ThePlayerHeadMove);
            TheAnimatorParamSetter.theAnimatorDriver = TheAnimatorParams;
            TheAnimatorParamSetter.ThePlayerSignals = ThePlayerSignals;
            TheAnimatorParamSetter.thePlayer = this;
            ThePlayerHeadMove.TheAnimatorDriver = TheAnimatorParams;
            theTestPlayer.aniParams = TheAnimatorParams;

            TheAnimatorParamSetter.thePlayerTransformObject = GetPlayerTransformObject();

            ThePlayerHeadMove.HeadUnityTransform = HeadTransform;

            theTestPlayer.ThePlayerTransformObject = GetPlayerTransformObject();

            theTestPlayer.ThePlayerDestinationHandler = ThePlayerDestinationHandler;
            theTestPlayer.TheAnimatorParamSetter = TheAnimatorParamSetter;
            theTestPlayer.ThePlayerHeadMove = ThePlayerHeadMove;

            // Pairs the agent with the NavMeshObstacle on this GameObject. Update ticks the pair
            // each frame, and ControlPlayerNavAgentActivation switches between its two modes.
            TheNavPair = new ActorNavPair(navAgentDriver.NavAgent, GetComponent<NavMeshObstacle>());
            theTestPlayer.TheNavPair = TheNavPair;
            // Runs last because the handlers it registers use the objects wired above.
            OnPlayerEnable();
        }

        public void StopIdleAudio()
        {
            idleAudio.Stop();
        }

        [UnityMessage]
        void LateUpdate()
        {
            theTestPlayer.LateUpdate();
        }

        public override void OnPause()
        {
            base.OnPause();
            theTestPlayer.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
            theTestPlayer.OnResume();
        }

        [UnityMessage]
        void Update()
        {
            // PlayerMove updates first, so this frame's animator parameters and angle are current
            // before the nav pair and the rotation step read them.
            theTestPlayer.Update();
            TheNavPair.Update();
            if (AllowTurn && theTestPlayer.TheAnimatorParamSetter.ShouldAutoUpdateTurn)
            {
                UpdatePlayerRotation();
            }
            else
            {
                // Clearing the stored SmoothDamp velocity makes the next allowed turn start from
                // rest instead of carrying over old momentum.
                currentTurnSpeed = 0f;
            }
        }

        void updateLogs()
        {
        }
        [Inject]
        public LordeNor TheOnScreenLog { get; set; }

        /// <summary>
        /// Eases the transform's yaw toward current yaw plus TheAngle, the pending turn, with the
        /// smoothing time TURN_TIME times a multiplier. Inside the turn blend tree nothing turns
        /// until the clip passes 60%. After that the multiplier falls linearly from 2.2 at 0.6 to
        /// 1.0 at 1.0. The multiplier is then scaled by 1 + animator Speed.
        /// </summary>
        private void UpdatePlayerRotation()
        {
            float angle = GetPlayerTransformObject().TheAngle.degrees;
            float speedMultiplier = 1;
            if (IsInTurnBlendTree)
            {
                if (TheAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.6f)
                {
                    // Example: at normalizedTime 0.8 the multiplier is 4 - 0.8*3 = 1.6. With Speed
                    // 0.5 it becomes 1.6 * 1.5 = 2.4, so the smoothing time is 2.4 * TURN_TIME. A
                    // larger value means a slower turn.
                    speedMultiplier = 4 - TheAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime * 3;
                }
                else
                {
                    // Before 60% of the turn clip, the animation alone turns the body. The
                    // velocity is reset so that scripted turning starts fresh once the threshold
                    // passes.
                    currentTurnSpeed = 0;
                    return;
                }
            }

            speedMultiplier *= 1f + TheAnimatorParams.Speed;

            float angleToApply;
            // The target is the current yaw plus the remaining angle, so each frame closes part of
            // whatever turn is still pending. currentTurnSpeed carries the damping velocity from
            // frame to frame.
            angleToApply = Mathf.SmoothDampAngle(GetPlayerTransformObject().TheTransform.rotation.eulerAngles.y, GetPlayerTransformObject().TheTransform.rotation.eulerAngles.y + angle,
                                                  ref currentTurnSpeed, theTestPlayer.TURN_TIME * speedMultiplier);

            // A NaN result skips this frame so that no NaN is written into the rotation.
            if (float.IsNaN(angleToApply))
            {
                return;
            }

            // Only the Y Euler angle is replaced. The X and Z tilt are read back and kept.
            GetPlayerTransformObject().TheTransform.rotation =
                Quaternion.Euler(new Vector3(GetPlayerTransformObject().TheTransform.rotation.eulerAngles.x,
                                             angleToApply,
                                             GetPlayerTransformObject().TheTransform.rotation.eulerAngles.z));
        }

        /// <summary>
        /// Binds handlers only when both the handler object and the injected signals exist.
        /// Otherwise nothing is registered, and PlayerMove.OnEnable at the end is not called
        /// either.
        /// </summary>
        void OnPlayerEnable()
        {
            if (_theSignalHandler != null && this.TheSignals != null)
            {
                // Walking enter, stay and exit drive the idle-animation logic in WalkingOnEnter,
                // WalkingOnStay and WalkingOnExit.
                _theSignalHandler.Add(WalkingOnEnter).To(this.TheSignals.Movement_Walking.OnEnter);

                _theSignalHandler.Add(WalkingOnStay).To(this.TheSignals.Movement_Walking.OnStay);

                _theSignalHandler.Add(WalkingOnExit).To(this.TheSignals.Movement_Walking.OnExit);

                // This map is keyed by signal, so each signal appears once in it. Walking OnEnter
                // and OnExit are bound here as well as above, and both bindings fire.
                _theSignalHandler.AddActionToSignal(new System.Collections.Generic.Dictionary<strange.extensions.signal.impl.Signal, System.Action>
                {
                    {
                        this.TheSignals.BaseLayer_TurnBlendTree.OnEnter,
                        delegate()
                        {
                            TurnBlendTreeOnEnter();
                            EnterTurnableState();
                        }
                    },
                    {
                        this.TheSignals.BaseLayer_TurnBlendTree.OnExit,
                        delegate()
                        {
                            TurnBlendTreeOnExit();
                            ExitTurnableState();
                        }
                    },
                    {
                        this.TheSignals.Movement_Walking.OnEnter,
                        EnterTurnableState
                    },
                    {
                        this.TheSignals.Movement_Walking.OnExit,
                        ExitTurnableState
                    },
                    {
                        this.TheSignals.CockpitSit_SittingOutChair.OnExit,
                        CockpitSittingOutOnExit
                    },
                    {
                        this.TheSignals.CockpitSit_SittingInChair.OnEnter,
                        CockpitSittingInOnEnter
                    }
                });

                // This map goes from an action to the list of signals that trigger it. A signal
                // may sit under several actions, and in the separate calls below, and then every
                // bound action runs.
                _theSignalHandler.AddActionToSignals(new System.Collections.Generic.Dictionary<System.Action, strange.extensions.signal.impl.Signal[]>
                {
                    {
                        ApplyRootMotion,
                        new[]{
                                this.TheSignals.OpenDoor_Door.OnEnter,
                                this.TheSignals.OpenDoor_LockedDoor.OnEnter,
                                this.TheSignals.OpenDoor_DoorTutorial.OnEnter,
                                this.TheSignals.OpenDoor_ShipDoor1.OnEnter,
                                this.TheSignals.OpenDoor_ShipDoor2.OnEnter,
                                this.TheSignals.Ladder_EngineeringLadderDown.OnEnter,
                                this.TheSignals.Ladder_EngineeringLadderUp.OnEnter,
                                this.TheSignals.Ladder_OutsideLadderDown.OnEnter,
                                this.TheSignals.Ladder_OutsideLadderUp.OnEnter,
                                this.TheSignals.OpenDoor_AirlockDoor.OnEnter,
                                this.TheSignals.Bike_MountBike.OnEnter,
                                this.TheSignals.InteractionGags_TakeMotor.OnEnter,
                                this.TheSignals.InteractionGags_TakeFrog.OnEnter,
                                this.TheSignals.Ladder_HatchOpen.OnEnter,
                                this.TheSignals.InteractionGags_OpenCupboardEmpty.OnEnter,
                                this.TheSignals.InteractionGags_TakePurse.OnEnter,
                                this.TheSignals.InteractionGags_OpenCrate.OnEnter
                            }
                    },
                    {
                        delegate
                        {
                                // Entering the ExitShip door animation prepares the session for
                                // OutsideImperialise and starts loading that level during the
                                // animation.
                                this.TheSessionController.PrepForLevelChange(Levels.OutsideImperialise, PlayerLevelState.StartOutsideImperialise);
                                // With WaitForActivateCommand the loaded scene is held back. It
                                // switches only when ActivateLevel runs on ExitShip OnExit, just
                                // below, so the change waits for the animation to end.
                                this.SceneLoader.Load(new LoadingOptions(Levels.OutsideImperialise)
                                {
                                FadeOutWhenLoading = false,
                                FadeOutWhenActivating = true,
                                ShowLoadingText = false,
                                WaitForActivateCommand = true,
                                ConfirmActivation = false
                                });
                        },
                        new[]{this.TheSignals.OpenDoor_ExitShip.OnEnter}
                    },
                    {
                        delegate { this.SceneLoader.ActivateLevel(); },
                        new[]{this.TheSignals.OpenDoor_ExitShip.OnExit}
                    },
                    {
                        delegate
                        {
                            // When the Outside_ShipExit animation ends, the active scene's saved
                            // player level state is reset to 0. Root motion, the Normal state and
                            // the nav agent are then restored.
                            var save = Session.TheFile.GetLevel(SceneManager.GetActiveScene().name);
                            save.Player.PlayerLevelState = 0;

                            ApplyRootMotionAndEnableNavMesh();
                        },
                        new[]{this.TheSignals.Outside_ShipExit.OnExit}
                    },
                    {
                        ApplyRootMotionAndSetWheelToButtonActiveAndReturnToNormalState,
                        new[]
                        {
                            ThePlayerSignals.ApplyRootMotionAndReturnToNormal,
                            this.TheSignals.InteractionGags_Scope.OnExit,
                            this.TheSignals.InteractionGags_Vacuum.OnExit,
                            this.TheSignals.InteractionGags_NoVacuum.OnExit,
                            this.TheSignals.Inventory_Grab.OnExit,
                            this.TheSignals.Inventory_Use1.OnExit,
                            this.TheSignals.InteractionGags_Gertea.OnExit,
                            this.TheSignals.OpenDoor_WalkLeft.OnExit,
                            this.TheSignals.OpenDoor_ReturnControl.OnExit,
                            this.TheSignals.InteractionGags_Toaster.OnExit,
                            this.TheSignals.Ladder_HatchStuck.OnExit,
                            this.TheSignals.Ladder_LadderAscend.OnExit,
                            this.TheSignals.Ladder_LadderDescend.OnExit,
                            this.TheSignals.InteractionGags_Paperclip.OnExit,
                            this.TheSignals.OpenDoor_ShipDoor1.OnExit,
                            this.TheSignals.OpenDoor_ShipDoor2.OnExit,
                            this.TheSignals.InteractionGags_FairyLiquid.OnExit,
                            this.TheSignals.Ladder_EngineeringLadderDown.OnExit,
                            this.TheSignals.Ladder_OutsideLadderDown.OnExit,
                            this.TheSignals.Ladder_OutsideLadderUp.OnExit,
                            this.TheSignals.Ladder_EngineeringLadderUp.OnExit,
                            this.TheSignals.InteractionGags_Computer.OnExit,
                            this.TheSignals.InteractionGags_FloppyDrive.OnExit,
                            this.TheStateSignals.ClawMachine.OnExit,
                            this.TheSignals.OpenDoor_AirlockDoor.OnExit,
                            this.TheSignals.InteractionGags_OpenGate.OnExit,
                            this.TheSignals.InteractionGags_Cupboard.OnExit,
                            this.TheSignals.InteractionGags_OpenCupboardEmpty.OnExit,
                            this.TheSignals.InteractionGags_Toolbox.OnExit,
                            this.TheSignals.InteractionGags_UnscrewCupboard.OnExit,
                            this.TheSignals.InteractionGags_TakeMotor.OnExit,
                            this.TheSignals.InteractionGags_TakeFrog.OnExit,
                            this.TheSignals.InteractionGags_Atlas.OnExit,
                            this.TheSignals.ClawMachine_Frogmachine.OnExit,
                            this.TheSignals.OpenDoor_LockedDoor.OnExit,
                            this.TheSignals.ClawMachine_FrogmachineIdle.OnExit,
                            this.TheSignals.InteractionGags_UseTrowel.OnExit,
                            this.TheSignals.InteractionGags_TakePurse.OnExit,
                            this.TheSignals.ClawMachine_UsePurse.OnExit,
                            this.TheSignals.InteractionGags_Binoculars.OnExit,
                            this.TheSignals.FrenchCamp_OfferCheeseEnd.OnExit,
                            this.TheSignals.Outside_RoverInspect.OnExit,
                            this.TheSignals.FrenchCamp_Setfrog.OnExit,
                            this.TheSignals.InteractionGags_UseGloveAirCompressor.OnExit,
                            this.TheSignals.FrenchCamp_EmergencyRockSwitch.OnExit,
                            this.TheSignals.Outside_Washingmachine.OnExit,
                            this.TheSignals.Outside_WashingmachineFairyliquid.OnExit
                        }
                    },
                    {
                        ApplyRootMotionAndEnableNavMesh,
                        new[]{this.TheSignals.OpenDoor_EnterShip.OnExit}
                    },
                    {
                        ApplyRootMotionAndReturnToNormalState,
                        new[]{this.TheSignals.InteractionGags_Traytable.OnExit}
                    },
                    {
                        DisableHeadMoveOnEnter,
                        new[]
                        {
                            this.TheSignals.WaitingIdles_Idle1.OnEnter,
                            this.TheSignals.WaitingIdles_Idle2.OnEnter,
                            this.TheSignals.WaitingIdles_Idle3.OnEnter,
                            this.TheSignals.WaitingIdles_Idle4.OnEnter,
                        }
                    },
                    {
                        EnableHeadMoveOnExit,
                        new[]
                        {
                            this.TheSignals.WaitingIdles_Idle1.OnExit,
                            this.TheSignals.WaitingIdles_Idle2.OnExit,
                            this.TheSignals.WaitingIdles_Idle3.OnExit,
                            this.TheSignals.WaitingIdles_Idle4.OnExit,
                        }
                    }
                });

                // Foot IK is turned off while ladder, ship and door animations play. The exits of
                // those states turn it back on in the next call.
                _theSignalHandler.AddActionToSignals
                (
                    new System.Action(DisableFootIK),
                    new strange.extensions.signal.impl.Signal[]
                    {
                        this.TheSignals.Outside_ShipEnter.OnEnter,
                        this.TheSignals.Outside_ShipExit.OnEnter,
                        this.TheSignals.Ladder_LadderDescend.OnEnter,
                        this.TheSignals.Ladder_LadderAscend.OnEnter,
                        this.TheSignals.Ladder_HatchStuck.OnEnter,
                        this.TheSignals.Ladder_EngineeringLadderDown.OnEnter,
                        this.TheSignals.Ladder_EngineeringLadderUp.OnEnter,
                        this.TheSignals.OpenDoor_ShipDoor1.OnEnter,
                        this.TheSignals.OpenDoor_ShipDoor2.OnEnter,
                        this.TheSignals.OpenDoor_AirlockDoor.OnEnter
                    }
                );

                _theSignalHandler.AddActionToSignals
                (
                    new System.Action(EnableFootIK),
                    new strange.extensions.signal.impl.Signal[]
                    {
                        this.TheSignals.Outside_ShipExit.OnExit,
                        this.TheSignals.Ladder_LadderDescend.OnExit,
                        this.TheSignals.Ladder_LadderAscend.OnExit,
                        this.TheSignals.Ladder_HatchStuck.OnExit,
                        this.TheSignals.Ladder_EngineeringLadderDown.OnExit,
                        this.TheSignals.Ladder_EngineeringLadderUp.OnExit,
                        this.TheSignals.OpenDoor_ShipDoor1.OnExit,
                        this.TheSignals.OpenDoor_ShipDoor2.OnExit,
                        this.TheSignals.OpenDoor_AirlockDoor.OnExit

                    }
                );

                // Activates the level held by SceneLoader once the Outside_ShipEnter animation
                // ends.
                _theSignalHandler.AddActionToSignal(delegate { this.SceneLoader.ActivateLevel(); }, this.TheSignals.Outside_ShipEnter.OnExit);

                _theSignalHandler.AddActionToSignals
                (
                    delegate
                        {
                            // Opening the hatch or the fairy-liquid gag moves the player into the
                            // Hatch state.
                            ThePlayerSignals.SetState.Dispatch(PlayerState.Hatch);
                        },
                    new strange.extensions.signal.impl.Signal[]
                    {
                        this.TheSignals.Ladder_HatchOpen.OnEnter,
                        this.TheSignals.InteractionGags_FairyLiquid.OnEnter
                    }
                );

                _theSignalHandler.AddActionToSignals(delegate
                        {
                            // Clearing the pending angle on step exit keeps UpdatePlayerRotation
                            // from finishing a turn that the step already performed. Clearing
                            // _inStep lets AllowTurn become true again.
                            this.GetPlayerTransformObject().TheAngle = new Angle(0);
                            this._inStep = false;
                        },
                        new strange.extensions.signal.impl.Signal[]
                        {
                            this.TheSignals.Step_Shortstep.OnExit,
                            this.TheSignals.Step_Longstep.OnExit,
                            this.TheSignals.Step_Midstep.OnExit,
                            this.TheSignals.Step_Shortstep.OnExit
                        }
                );

                // While any step plays, _inStep keeps AllowTurn false.
                _theSignalHandler.AddActionToSignals(delegate { _inStep = true; },
                        new strange.extensions.signal.impl.Signal[]
                        {
                            this.TheSignals.Step_Shortstep.OnEnter,
                            this.TheSignals.Step_Longstep.OnEnter,
                            this.TheSignals.Step_Midstep.OnEnter,
                            this.TheSignals.Step_Shortstep.OnEnter,
                        }
                );

                _theSignalHandler.AddActionToSignal
                (
                    delegate
                        {
                            // The claw machine state starts when the FrogmachineStart animation
                            // finishes, not when it begins.
                            ThePlayerSignals.SetState.Dispatch(PlayerState.ClawMachine);
                        },
                    this.TheSignals.ClawMachine_FrogmachineStart.OnExit
                );

                _theSignalHandler.AddActionToSignal
                (
                    new System.Action(()=>{TheAnimatorParams.ClawMachine=false;}),
                    TheStateSignals.ClawMachine.OnExit
                );

                // Lets other code reposition the player by sending a position and rotation on
                // ThePlayerSignals.SetTransform.
                _theSignalHandler.AddActionToSignal<Vector3, Quaternion>((x, y) => SetTransform(x, y), ThePlayerSignals.SetTransform);

                _theSignalHandler.AddActionToSignal(delegate
                    {
                        // ReturnControl's exit also returns the player to Normal through the map
                        // above. This handler additionally advances the story to LeaveCockpit.
                        ProgressStory.Dispatch(StoryStates.LeaveCockpit);
                    }, this.TheSignals.OpenDoor_ReturnControl.OnExit
                );
                // PlayerMove is enabled only after every binding is in place.
                theTestPlayer.OnEnable();
            }
        }

        /// <summary>
        /// Restores the Normal state and root motion, then re-enables the agent held by
        /// PlayerMove's nav driver. It is used after the ship enter and exit sequences.
        /// </summary>
        private void ApplyRootMotionAndEnableNavMesh()
        {
            ApplyRootMotionAndSetWheelToButtonActiveAndReturnToNormalState();
            theTestPlayer.TheNavAgentDriver.NavAgent.enabled = true;
        }


        /// <summary>
        /// Waiting-idle clips own the head, so scripted head rotation is switched off while they
        /// play.
        /// </summary>
        private void DisableHeadMoveOnEnter()
        {
            ThePlayerHeadMove.HeadRotationEnabled = false;
        }

        /// <summary>
        /// Gives the head back to ThePlayerHeadMove, resets IdleRandom to 0 and stops the idle
        /// audio.
        /// </summary>
        private void EnableHeadMoveOnExit()
        {
            ThePlayerHeadMove.HeadRotationEnabled = true;
            TheAnimatorParams.IdleRandom = 0;
            StopIdleAudio();
        }

        /// <summary>
        /// While sitting, root motion moves the body and the agent stops writing the position, so
        /// the nav agent does not pull the character out of the chair.
        /// </summary>
        private void CockpitSittingInOnEnter()
        {
            TheAnimatorParams.TheAnimator.applyRootMotion = true;
            ThePlayerDestinationHandler.TheNavMeshAgent.updatePosition = false;
        }

        /// <summary>
        /// Standing up hands position back to the agent and re-enables item collection.
        /// </summary>
        private void CockpitSittingOutOnExit()
        {
            ThePlayerDestinationHandler.TheNavMeshAgent.updatePosition = true;

            TheAnimatorParams.TheAnimator.applyRootMotion = true;
            ItemCollector.SetEnabled.Dispatch(true);
        }
        /// <summary>
        /// Has the same effect as ApplyRootMotionAndReturnToNormalState. This is the handler bound
        /// to most interaction, ladder and door exits.
        /// </summary>
        public void ApplyRootMotionAndSetWheelToButtonActiveAndReturnToNormalState()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
            TheAnimatorParams.TheAnimator.applyRootMotion = true;
        }

        /// <summary>
        /// Switches on root motion for door, ladder and gag animations and sets a state that blocks
        /// the interaction wheel and the inventory until an exit handler restores Normal.
        /// </summary>
        public void ApplyRootMotion()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
            TheAnimatorParams.TheAnimator.applyRootMotion = true;
        }

        /// <summary>
        /// Stores the pending angle on PlayerMove and sets LeftRight to the opposite of its sign.
        /// For example, 90 gives -1 and -45 gives +1. Mathf.Sign(0) is 1, so an angle of 0 gives
        /// -1.
        /// </summary>
        void TurnBlendTreeOnEnter()
        {
            float angle = GetPlayerTransformObject().TheAngle.degrees;
            theTestPlayer.TurnAngle = angle;

            TheAnimatorParams.LeftRight = -Mathf.Sign(angle);

        }

        /// <summary>
        /// Leaving the turn blend tree clears the pending angle in both places, so no leftover turn
        /// is eased afterwards.
        /// </summary>
        void TurnBlendTreeOnExit()
        {
            GetPlayerTransformObject().TheAngle = new Angle(0);
            theTestPlayer.TurnAngle = 0;
        }

        void EnterTurnableState()
        {
            _allowTurn = true;
        }

        /// <summary>
        /// Turning is switched off only if layer 0 is in neither Walking nor the turn blend tree.
        /// An exit from one of them straight into the other therefore keeps turning allowed.
        /// </summary>
        void ExitTurnableState()
        {
            var anim = TheAnimator.GetCurrentAnimatorStateInfo(0);
            if (anim.fullPathHash != TheSignals.Movement_Walking.GetNameHash() &&
                TheAnimator.GetCurrentAnimatorStateInfo(0).fullPathHash != TheSignals.BaseLayer_TurnBlendTree.GetNameHash())
            {
                _allowTurn = false;
            }
        }

        void IdleAnimationOnExit()
        {
            TheAnimatorParamSetter.SetMaxTurnAngleToMoving();
        }

        void IdleAnimationOnStay()
        {
            TheIdleAnimationSetterHandler.OnUpdate(Time.deltaTime);
        }

        void IdleAnimationOnEnter()
        {
            TheIdleAnimationSetterHandler.OnInit();
            TheAnimatorParamSetter.SetMaxTurnAngleToIdle();
        }

        /// <summary>
        /// Zero here means "idle not yet entered". Any positive value is the time spent standing
        /// still during Walking.
        /// </summary>
        float timeSinceSpeedZero;
        void WalkingOnStay()
        {
            // Example at 0.02 s per frame with Walking off: the first frame runs enter and update,
            // and the timer becomes 0.02. The next frames only update. When Walking turns on, exit
            // runs and the timer resets to 0. A frame with zero deltaTime leaves the timer at 0,
            // so the enter step repeats.
            if (!TheAnimatorParamSetter.theAnimatorDriver.Walking)
            {
                if (Math.Abs(timeSinceSpeedZero) < 0.0001f)
                {
                    IdleAnimationOnEnter();
                }
                
                IdleAnimationOnStay();
                timeSinceSpeedZero += Time.deltaTime;
            }
            else if (!(Math.Abs(timeSinceSpeedZero) < 0.0001f))
            {
                IdleAnimationOnExit();
                timeSinceSpeedZero = 0;

            }

        }

        void WalkingOnEnter()
        {
            IdleAnimationOnEnter();
        }

        void WalkingOnExit()
        {
            IdleAnimationOnExit();
        }

        public void EnableFootIK()
        {
            FullIK.fixTransforms = true;
            // fixTransforms on the FullBodyBipedIK is switched together with the grounder, so the
            // full-body solver and the foot placement change state at the same moment.
            FootIK.EnableFootIK();
        }

        public void DisableFootIK()
        {
            FullIK.fixTransforms = false;
            FootIK.DisableFootIK();
        }

        /// <summary>
        /// Puts the pair into obstacle mode, then waits for joypad input. The first axis that does
        /// not compare equal to zero, within 0.001, while the agent is disabled switches to agent
        /// mode and removes the subscription. Each call adds another subscription until one of them
        /// fires.
        /// </summary>
        public void ControlPlayerNavAgentActivation()
        {
            TheNavPair.RunActiveNavObstcale();
            _agentActivatorSignalHandler.AddActionToSignal<Vector2>(axis=>
               {
                  if (!TheNavPair.IsNavAgentEnabled() 
                       && !axis.CompareTo(Vector2.zero,0.001f))
                  {
                      TheNavPair.RunActiveNavAgent();
                      _agentActivatorSignalHandler.RemoveAll();
                  }   
               }, theTestPlayer.TheActorJoypadMovementInputHandler.OnJoypadInputFired);
        }
    }
}
