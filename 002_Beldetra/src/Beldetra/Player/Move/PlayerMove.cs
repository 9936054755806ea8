/*
 * Moves the player character, both by per-frame updates and by coroutine tasks that walk to a
 * destination, step backward, turn on the spot or settle into an exact pose. The tasks are
 * IEnumerators queued on TheJobManager, which Update advances each frame while not paused. They
 * talk to the animator through aniParams flags and wait for animator states to begin or end.
 * OnEnable wires player and animator signals to handlers. The _allowAutoMoveToBeCancelled flag is
 * shared by mouse-click moves, CancelAutoMove and CanBeInterrupted, and most tasks read the
 * destination through GetDestination, so a destination must be set first.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calratec;
using Calratec.InputManager;
using Beldetra.Common;
using Beldetra.Refactored;
using Beldetra.GuiInput;
using Beldetra.ItemCollector;
using Calratec.ValueObjects;
using Calratec.Dialog;
using BGLog = BGLogging.BGLog;

namespace Beldetra.Player.Move
{
    public class PlayerMove  
    {
     
        /// <summary>
        /// Created anew at the end of OnEnable; InteractTutorialTurn builds its sequence through
        /// it.
        /// </summary>
        public PlayerJobMaker TheJobMaker;
        /// <summary>
        /// Its timer is reset against the current destination whenever an auto move or auto
        /// position begins.
        /// </summary>
        public ActorToDestination PlayerToDestination;
        /// <summary>
        /// Written by MoveBackwardCheck and read by autoMovePlayerTask to choose between the step
        /// branch and the nav-agent walk.
        /// </summary>
        public bool ShouldPlayerMoveBackward;
        public AnimatorMachine TheAnimatorMachine;
        public PlayerMoveAnimatorParamSetter TheAnimatorParamSetter;
        public AutoPlaceActorToDestination TheAutoPlaceActorToDestination;
        public PlayerMoveNavAgentDriver TheNavAgentDriver;
        public IPlayerDestinationHandler ThePlayerDestinationHandler;
        public IPlayerHeadMove ThePlayerHeadMove;
        public ActorJoypadMovementInputHandler TheActorJoypadMovementInputHandler;
        public PlayerSignals ThePlayerSignals;
        public PlayerTransformObject ThePlayerTransformObject;
        /// <summary>
        /// Defaults to an empty lambda, so it can be invoked without a null check until something
        /// replaces it.
        /// </summary>
        public Action InteractiveItemInPostionAction = () => { };
        [Inject] public IEnglishAnimatorParams aniParams{ get; set; }
        [Inject] public IUnityVars TheUnityVars{ get; set; }
        [Inject] public DialogSignals DialogueSignals { get; set; }
        public EnglishAnimatorSignals TheAnimatorSignals { get; set; }
        public PlayerJobManager TheJobManager { get; set; }
        /// <summary>
        /// Set and cleared by the turn blend tree's enter and exit handlers registered in
        /// InitPlayerSignals; AllowStep refuses steps while it is true.
        /// </summary>
        public bool IsInTurnBlendTree { get; private set; }

        /// <summary>
        /// Auto moves start at walking pace; RunIncrease can later raise MaxAutoMoveSpeed to 2.
        /// </summary>
        public PlayerMove()
        {
            IsInTurnBlendTree = false;
            MaxAutoMoveSpeed = 1f;
        }

        /// <summary>
        /// Proxy over the animator parameter, so reads and writes go straight to aniParams and
        /// nothing is stored here.
        /// </summary>
        public float TurnAngle
        {
            get { return aniParams.TurnAngle; }
            set{ aniParams.TurnAngle = value; }
        }

        private const float DEFAULT_TURN_TIME = 0.15f;
        private float theTurnTime = DEFAULT_TURN_TIME;
        /// <summary>
        /// Plain stored value that defaults to 0.15; the setter does no validation.
        /// </summary>
        public float TURN_TIME 
        {
            get { return theTurnTime; }
            set
            {
                theTurnTime = value;
            }
        }
        /// <summary>
        /// True when the player is in a resting state, or when the current auto move came from a
        /// mouse click. This is what lets a second click replace a click-move already in progress.
        /// The scripted tasks clear the flag, so this property does not let them be cut off.
        /// </summary>
        public bool CanBeInterrupted
        {
            get
            {
                return isRestingState(ThePlayerSignals.GetState()) || _allowAutoMoveToBeCancelled;
            }
        }
        private bool isRestingState(PlayerState state)
        {
            return PlayerStateMachine.ValidRestingStates.Contains(state);
        }
        /// <summary>
        /// Set by OnPause and cleared by OnResume. It gates the per-frame ticking in Update, but
        /// not UpdateTalkPose or LateUpdate.
        /// </summary>
        bool paused = false;

        /// <summary>
        /// Read only when RunIncrease fires: when false, MaxAutoMoveSpeed stays at 1 even though
        /// the manual speed multiplier goes to 2.
        /// </summary>
        public bool AllowSprintInAutoMove = true;

        /// <summary>
        /// All three must hold: not in the turn blend tree, TurnOnSpot off with the state Normal or
        /// AutoMove, and, during AutoMove only, the player already within 30 degrees of the
        /// destination's facing. Outside AutoMove the last term is true.
        /// </summary>
        public bool AllowStep
        {
            get
            {
                return !IsInTurnBlendTree && IsInSteppableState && DoAutopostionTurn;
            }
        }
        public bool WaitingForAutoPositionTurn { get; set; }
        private bool IsInSteppableState
        {
            get
            {
                return !aniParams.TurnOnSpot &&
                    (ThePlayerSignals.GetState() == PlayerState.Normal || ThePlayerSignals.GetState() == PlayerState.AutoMove);
            }
        }
        private bool DoAutopostionTurn
        {
            get
            {
                return ThePlayerSignals.GetState() != PlayerState.AutoMove || ShouldAutopositionTurn();
            }
        }
        /// <summary>
        /// Compares yaw only: the player's yaw plus the pending TheAngle offset, against the
        /// destination's yaw. For example, a player at 90 with an offset of -70 faces 20; a
        /// destination at 0 gives 20, under 30, so the result is true. It is false when there is no
        /// destination.
        /// </summary>
        private bool ShouldAutopositionTurn()
        {
            if (ThePlayerDestinationHandler.Destination == null){
                return false;
            }
         
            Quaternion playerRotation = Quaternion.Euler(0, GetPlayerTransformObject().TheTransform.rotation.eulerAngles.y + ThePlayerTransformObject.TheAngle.degrees, 0);
            Quaternion destinationRotation = Quaternion.Euler(0, ThePlayerDestinationHandler.Destination.rotation.eulerAngles.y,0);
            float angle = Quaternion.Angle(playerRotation, destinationRotation);
          
            if(Mathf.Abs(angle) < 30){
                return true;
            }
          
            return false;
        }
        [Inject] public LordeNor OnScreenLog { get; set; }

        [Inject] public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        [Inject] public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }

        /// <summary>
        /// The animator machine gets this LateUpdate tick even while paused, unlike its Update
        /// tick.
        /// </summary>
        [UnityMessage]
        public void LateUpdate()
        {
            TheAnimatorMachine.LateUpdate();
        }

        /// <summary>
        /// Animator speed 0 freezes playback, while the paused flag separately stops jobs and
        /// movement updates in Update.
        /// </summary>
        [UnityMessage]
        public void OnPause(){
            aniParams.TheAnimator.speed = 0;
            paused = true;
        }

        /// <summary>
        /// Restores speed to 1 rather than to whatever value it had before pausing.
        /// </summary>
        [UnityMessage]
        public void OnResume()
        {
            aniParams.TheAnimator.speed = 1;
            paused = false;
        }

        /// <summary>
        /// Jobs run first, so any parameters or target speeds a task sets synchronously are picked
        /// up by the animator machine, the speed controller and the param setter later in the same
        /// frame.
        /// </summary>
        [UnityMessage]
        public void Update()
        {
            if (!paused){
                TheJobManager.Update();
                TheAnimatorMachine.Update();
                TheActorJoypadMovementInputHandler.TheActorSpeedController.Update();
                TheAnimatorParamSetter.UpdateAnimatorParams();
                ThePlayerHeadMove.UpdateHeadRotation();
            }

            UpdateTalkPose();
        }
        /// <summary>
        /// Any nonzero speed forces TalkPose back to 0; standing still leaves it untouched.
        /// </summary>
        private void UpdateTalkPose(){
            if (GetPlayerTransformObject() != null &&
                GetPlayerTransformObject().TheSpeed > new Speed(0))
            {
                aniParams.TalkPose = 0;
            }
        }

        /// <summary>
        /// One steering step. The next axis from the destination handler goes through the corrector
        /// before it is tested. If it is still moving, the normalized axis is fed as joypad input
        /// with no camera, and the target speed is set from the remaining distance. A non-moving
        /// axis leaves the previous input and speed as they were.
        /// </summary>
        public void AutoPlayerMoveChecking()
        {
            Axis moveAxis = ThePlayerDestinationHandler.GetActorsNextAxisDirection();
            _corrector.ResolveDirectionAxis(moveAxis);

            if (moveAxis.IsMoving())
            {
                TheActorJoypadMovementInputHandler.JoypadInput(moveAxis.GetNormalized(), null, true);
                float theAutoMoveSpeed = GetAutoMoveSpeed();
                TheActorJoypadMovementInputHandler.TheActorSpeedController.SetTargetSpeed(new Speed(theAutoMoveSpeed));
            }

            _storedAxis = moveAxis;
        }
        /// <summary>
        /// Turns the remaining distance into a speed for the final approach; at 24, any distance
        /// beyond about 0.042 units already reaches 1.
        /// </summary>
        private const float SPEED_DISTANCE_MULTI = 24;

        public float MaxAutoMoveSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// Beyond 1.5 units it returns MaxAutoMoveSpeed, which is 1, or 2 when sprinting. Inside
        /// 1.5 units the result is clamped to 0.3 to 1 whether or not the player sprints. For
        /// example, 1.0 units gives 24, clamped to 1; 0.02 gives 0.48; 0.005 gives 0.12, raised to
        /// 0.3.
        /// </summary>
        public float GetAutoMoveSpeed()
        {
            float distance = Vector3.Distance(ThePlayerTransformObject.TheTransform.position, GetDestination().position);
            float theAutoMoveSpeed = MaxAutoMoveSpeed;
            if (distance < 1.5f)
            {
                theAutoMoveSpeed = Mathf.Clamp(distance * SPEED_DISTANCE_MULTI, 0.3f, 1f);
            }
            return theAutoMoveSpeed;
        }

        /// <summary>
        /// A single clamp over all distances, from 0.5 up to MaxAutoMoveSpeed. With a maximum of 2,
        /// a distance of 0.05 gives 1.2, and 0.01 gives 0.24, raised to 0.5.
        /// </summary>
        public float GetAutoMoveSpeedNew()
        {
            float distance = Vector3.Distance(ThePlayerTransformObject.TheTransform.position, GetDestination().position);
            float theAutoMoveSpeed = Mathf.Clamp(distance * SPEED_DISTANCE_MULTI, 0.5f, MaxAutoMoveSpeed);
            return theAutoMoveSpeed;
        }
        /// <summary>
        /// Switches the player state before restarting the timer; autoPositionPlayerTask runs this
        /// as its first step.
        /// </summary>
        public void AutoPositionPlayerOnEnter()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.AutoPosition);
            PlayerToDestination.ResetTimeAndCalculateMaxTime(GetDestination());
        }
        /// <summary>
        /// Ends a step once the player is within the minimum remaining distance, by clearing Step
        /// and dropping the nav path; otherwise it does nothing.
        /// </summary>
        public void BackwardAutoPlayerMove()
        {

            if (GetPlayerTransformObject().IsWithinMinRemainingDistance(GetDestination()))
            {
                aniParams.Step = false;
                TheNavAgentDriver.ResetPath();
            }
        }
        public PlayerTransformObject GetPlayerTransformObject()
        {
            return ThePlayerTransformObject;
        }
        /// <summary>
        /// Stops and clears the path on arrival or when there is no path; otherwise takes one
        /// steering step.
        /// </summary>
        public void MousePlayerMove()
        {
            if (ThePlayerDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath()){
                GetPlayerTransformObject().StopPlayerMovement();
                TheNavAgentDriver.ResetPath();
            }else{
                AutoPlayerMoveChecking();
            }
        }

        /// <summary>
        /// When a backward step is needed, it also points TheAngle at the destination, sets Step,
        /// and gives the animator the planar distance to cover. When no step is needed, Step is
        /// left as it was.
        /// </summary>
        public void MoveBackwardCheck()
        {
            ShouldPlayerMoveBackward = GetPlayerTransformObject().ShouldPlayerMoveBackward(GetDestination());
            if (ShouldPlayerMoveBackward)
            {
                GetPlayerTransformObject().SetAngleFromDestination(GetDestination());
                aniParams.Step = true;
                aniParams.StepDistance = GetPlayerTransformObject().TheTransform.GetPlanerDistanceTo(GetDestination());
            }
        }

        public void MouseMoveToPosition(Transform destination){
            MouseMoveToPosition(destination.position);
        }
        private Axis _storedAxis;

        /// <summary>
        /// True only from the start of a mouse-click move until it arrives or is cancelled; each
        /// scripted task resets it to false when it starts.
        /// </summary>
        private bool _allowAutoMoveToBeCancelled = false;

        /// <summary>
        /// Ignored unless CanBeInterrupted is true. The click point is snapped to the closest point
        /// on the nav mesh and any queued job is cleared. Then a two-part job is queued: the
        /// click-driven walk, followed by a return to the resting state.
        /// </summary>
        public void MouseMoveToPosition(Vector3 destination)
        {
            if (CanBeInterrupted)
            {
                _allowAutoMoveToBeCancelled = true;
                Vector3 closestPointOnMesh = TheNavAgentDriver.FindClosestPointOnMesh(destination);
                ThePlayerDestinationHandler.SetDestination(closestPointOnMesh);
                TheJobManager.ClearJob();
                // Destination is read right after SetDestination, so the coroutine receives the
                // transform for the snapped point.
                TheJobManager += AutoMovePlayerMouseClick(ThePlayerDestinationHandler.Destination);
                TheJobManager += ThePlayerSignals.ReturnToRestingState.Dispatch;
                TheJobManager.StartJob();
            }
        }
        [Inject] public MouseDestinationDisplaySignals TheMouseDestinationDisplaySignals { get; set; }

        /// <summary>
        /// Mouse walk. It waits for the nav agent, shows the destination marker, enters AutoMove
        /// with root motion on, and after one frame steers every frame until arrival. It passes
        /// false to skip the backward check and has no step branch. On arrival it clears the cancel
        /// flag, the path and the turn state, then dispatches RunDecrease, so a sprint ends with
        /// the move.
        /// </summary>
        public IEnumerator AutoMovePlayerMouseClick(Transform destination)
        {
            IEnumerator waitForNavAgent = waitForNavAgentToBeEnabled();
            while (waitForNavAgent.MoveNext())
            {
                yield return waitForNavAgent.Current;
            }

            ThePlayerDestinationHandler.SetDestination(destination);

            TheMouseDestinationDisplaySignals.FireDisplay.Dispatch();
            ThePlayerSignals.SetState.Dispatch(PlayerState.AutoMove);
            aniParams.TheAnimator.applyRootMotion = true;
            yield return null;

            OnEnterAutoPlayerMove(false);
            while (!ThePlayerDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath()){
                AutoPlayerMoveChecking();
                yield return null;
            }
            _allowAutoMoveToBeCancelled = false;
            TheNavAgentDriver.ResetPath();
            aniParams.TurnOnSpot = false;
            ThePlayerTransformObject.TheAngle = new Angle(0.0f);
            ThePlayerSignals.RunDecrease.Dispatch();
        }

        /// <summary>
        /// Bound to CancelPlayerAutoMove in InitPlayerSignals. Only a mouse-click move can be
        /// cancelled; other requests are ignored. A cancel empties the interaction wheel and the
        /// item list, stops and clears the job, and returns the player to rest.
        /// </summary>
        private void CancelAutoMove()
        {
            if (_allowAutoMoveToBeCancelled){
                _allowAutoMoveToBeCancelled = false;
                TheInteractionWheelSignals.RemoveAllItems.Dispatch();
                ItemCollectorSignals.ClearItemList.Dispatch();
                TheNavAgentDriver.ResetPath();
                TheJobManager.StopJob();
                TheJobManager.ClearJob();
                ThePlayerSignals.ReturnToRestingState.Dispatch();
            }
        }
        /// <summary>
        /// Public wrapper registered as ThePlayerSignals.AutoMoveTask. It steps the inner task by
        /// hand and yields null each time, so values the inner task yields, such as
        /// WaitForEndOfFrame, are not passed on.
        /// </summary>
        public IEnumerator AutoMovePlayerTask(Transform destination)
        {
            _allowAutoMoveToBeCancelled = false;
            IEnumerator task = autoMovePlayerTask(destination);
            while (task.MoveNext())
            {
                yield return null;
            }
        }
        /// <summary>
        /// Scripted walk. Once the nav agent is ready and the destination is set,
        /// OnEnterAutoPlayerMove runs the backward check. ShouldPlayerMoveBackward then chooses the
        /// branch: a step animation that places the actor directly, or a turn followed by nav-agent
        /// steering. Each branch has its own exitAction, which runs before the speed is zeroed and
        /// the path is cleared.
        /// </summary>
        private IEnumerator autoMovePlayerTask(Transform destination)
        {
            _allowAutoMoveToBeCancelled = false;
            ThePlayerSignals.SetState.Dispatch(PlayerState.AutoMove);

            IEnumerator waitForNavAgent = waitForNavAgentToBeEnabled();
            while (waitForNavAgent.MoveNext())
            {
                yield return waitForNavAgent.Current;
            }

            ThePlayerDestinationHandler.SetDestination(destination);
            yield return null;
            OnEnterAutoPlayerMove();

            // Default exit for the walk branch: clears TurnOnSpot and dispatches Move with a
            // FakeTwoAxisControl.
            Action exitAction = (() =>
                {
                    aniParams.TurnOnSpot = false;
                    ThePlayerSignals.Move.Dispatch(new FakeTwoAxisControl());
                });

            if (ShouldPlayerMoveBackward)
            {
                // True while base layer 0 is in any of the three step states; new
                // EnglishAnimatorSignals instances are created only to read the state names.
                Func<bool> isInSideStepAnim = delegate()
                {
                    return aniParams.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName(new EnglishAnimatorSignals().Step_Midstep.GetName()) 
                        || aniParams.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName(new EnglishAnimatorSignals().Step_Shortstep.GetName()) 
                        || aniParams.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName(new EnglishAnimatorSignals().Step_Longstep.GetName());
                };
                // The placement is called with 0 here, with the scaled animation time inside the
                // loop, and with 1 in the step exitAction, so the third argument runs from 0 to 1
                // across the step.
                TheAutoPlaceActorToDestination.OnUpdate(TheUnityVars.DeltaTime, GetDestination(), 0);
                // Step is cleared by the step states' OnStay handlers registered in OnEnable. So
                // this loop holds until the animator enters a step state, and then until it leaves
                // one.
                while (aniParams.Step || isInSideStepAnim())
                {
                    if (isInSideStepAnim())
                    {
                        float normalizedTime = aniParams.TheAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                        // Dividing by 0.8 makes placement reach 1 at 80 percent of the clip: 0.4
                        // becomes 0.5 and 0.8 becomes 1.0; later frames pass values above 1.
                        normalizedTime /= 0.8f;

                        Vector3 destPos = destination.position;
                        destPos.y = ThePlayerTransformObject.TheTransform.position.y;
                        TheAutoPlaceActorToDestination.OnUpdate(TheUnityVars.DeltaTime, GetDestination(), normalizedTime);
                    }
                    yield return null;
                }

                // Replaces the default exit, so the step branch ends with a full placement and
                // clears Step instead of dispatching Move.
                exitAction = (()=>{
                    TheAutoPlaceActorToDestination.OnUpdate(TheUnityVars.DeltaTime, GetDestination(), 1);
                    aniParams.Step = false;
                });
            }
            else
            {
                GetPlayerTransformObject().SetAngleFromDestination(GetDestination());

                // A large angle means turning in place first. ShouldAutoUpdateTurn is off while
                // this happens and is restored afterwards. ShouldTurn_ is set again every frame
                // until the animator is in the turn blend tree, and then cleared.
                if (TheAnimatorParamSetter.isRotateAngleBiggerThanTurnLimit())
                {
                    TheAnimatorParamSetter.ShouldAutoUpdateTurn = false;
                    aniParams.TurnOnSpot = false;
                    aniParams.ShouldTurn_ = true;
                    aniParams.TurnAngle = ThePlayerTransformObject.TheAngle.degrees;
                    while (!IsInTurningAnimaiton())
                    {
                        aniParams.ShouldTurn_ = true;
                        yield return null;
                    }
                    aniParams.ShouldTurn_ = false;

                    TheAnimatorParamSetter.ShouldAutoUpdateTurn = true;
                }

                // Steering loop: one AutoPlayerMoveChecking call per frame until the nav agent is
                // within distance or has no path.
                aniParams.TurnOnSpot = true;
                while (!ThePlayerDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath())
                {
                    AutoPlayerMoveChecking();
                    yield return null;
                }
            }

            exitAction();
            TheActorJoypadMovementInputHandler.TheActorSpeedController.SetTargetSpeed(new Speed(0));
            TheNavAgentDriver.ResetPath();
        }

        /// <summary>
        /// Finishes at once if the agent is already enabled. Otherwise it advances the activation
        /// enumerator one step per end of frame until it completes, discarding what that enumerator
        /// yields.
        /// </summary>
        private IEnumerator waitForNavAgentToBeEnabled()
        {
            if (TheNavPair.IsNavAgentEnabled())
                yield break;
            IEnumerator activateNavAgent = TheNavPair.RunActivateNavComponent(true);
            while (activateNavAgent.MoveNext())
            {
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Wrapper registered as ThePlayerSignals.AutoPositionTask; it steps its inner task the
        /// same way AutoMovePlayerTask does.
        /// </summary>
        public IEnumerator AutoPositionPlayerTask()
        {
            _allowAutoMoveToBeCancelled = false;
            IEnumerator task = autoPositionPlayerTask();
            while (task.MoveNext())
            {
                yield return null;
            }
        }
        /// <summary>
        /// Reads the Animator through the animator machine, so InitAnimatorMachine, or an assigned
        /// machine, must come first.
        /// </summary>
        private Animator animator
        {
            get
            {
                return TheAnimatorMachine.TheAnimatorReader.TheAnimator;
            }
        }
        /// <summary>
        /// Final alignment with root motion off. While the player's rotation is more than 10
        /// degrees from the destination, it turns on the spot and slides the position toward the
        /// destination in proportion to the turn made. It then snaps to the destination's full
        /// planar pose, and keeps snapping each frame until the animator Speed parameter is at or
        /// below 0.001.
        /// </summary>
        public IEnumerator autoPositionPlayerTask()
        {
            _allowAutoMoveToBeCancelled = false;
            AutoPositionPlayerOnEnter();
            animator.applyRootMotion = false;
            GetPlayerTransformObject().SetAngleToRotationalFromDestination(GetDestination());
            float startingAngle = GetPlayerTransformObject().TheAngle.degrees;
            Vector3 startingPosition = ThePlayerTransformObject.TheTransform.position;
            if (!TheAutoPlaceActorToDestination.ActorIsAt(GetDestination()))
            {
                // The walking-on-spot state is played from time 0 on layer 0 before the turn loop
                // starts.
                animator.Play(TheAnimatorSignals.Movement_WalkingOnSpot.GetNameHash(), 0, 0);

                GetPlayerTransformObject().SetAngleToRotationalFromDestination(GetDestination());
                aniParams.TurnOnSpot = true;
                while (!ThePlayerTransformObject.TheTransform.IsAtRotation(GetDestination(), 10f))
                {
                    GetPlayerTransformObject().SetAngleToRotationalFromDestination(GetDestination());

                    float playerAngle = GetPlayerTransformObject().TheAngle.degrees;
                    float startAng = startingAngle;
                    // The fraction of the starting angle already turned, doubled for the lerp: a
                    // start of 60 and a current angle of 45 give 0.25, doubled to 0.5, halfway.
                    // Vector3.Lerp clamps at 1, so the position reaches the destination once half
                    // the angle is turned, while the turn goes on.
                    float time = (startAng - playerAngle) / startAng;
                    ThePlayerTransformObject.TheTransform.position = Vector3.Lerp(startingPosition, GetDestination().position, time * 2);

                    TheActorJoypadMovementInputHandler.JoypadInput(GetDestination().GetPlanerForward().normalized, null, false);
                    TheActorJoypadMovementInputHandler.TheActorSpeedController.SetTargetSpeed(new Speed(GetAutoMoveSpeed()));
                    // Placement runs at half of this frame's delta time here.
                    TheAutoPlaceActorToDestination.OnUpdate(TheUnityVars.DeltaTime * 0.5f, GetDestination());


                    yield return null;
                }

            }
            aniParams.TurnOnSpot = false;
            ThePlayerTransformObject.TheAngle = new Angle(0.0f);
            StopMovement();
            // Snaps right after StopMovement, then repeats the snap each frame while the
            // animator's Speed parameter winds down.
            TheAutoPlaceActorToDestination._theActor.TheTransform.SetFullPlanerTo(GetDestination());

            while (Math.Abs(aniParams.Speed) > 0.001f)
            {
                TheAutoPlaceActorToDestination._theActor.TheTransform.SetFullPlanerTo(GetDestination());
                yield return null;
            }

            yield return null;
        }

        /// <summary>
        /// Compares the current state hash on layer 0 with the hash of the turn blend tree.
        /// </summary>
        private bool IsInTurningAnimaiton()
        {
            return TheAnimatorMachine.TheAnimatorReader.GetNowStateHash(0) == TheAnimatorSignals.BaseLayer_TurnBlendTree.GetNameHash();
        }
        /// <summary>
        /// Turns the player in place to face the destination, without walking. ShouldAutoUpdateTurn
        /// is off from the start. If the angle exceeds the turn tolerance, the turn trigger is set;
        /// the task waits to enter the turn blend tree, and while it plays, holds the player at the
        /// position recorded just before. Afterwards all angles are zeroed, StopMoving fires, and
        /// the player is snapped to the destination pose.
        /// </summary>
        public IEnumerator AutoTurnOnSpotTask()
        {
            _allowAutoMoveToBeCancelled = false;
            ThePlayerSignals.SetState.Dispatch(PlayerState.AutoMove);

            TheAnimatorParamSetter.ShouldAutoUpdateTurn = false;
            yield return null;

            // This also runs the backward check, which can set Step and StepDistance, although
            // this task does not read ShouldPlayerMoveBackward.
            OnEnterAutoPlayerMove();
            GetPlayerTransformObject().SetAngleToRotationalFromDestination(GetDestination());
            yield return null;

            aniParams.TurnOnSpot = false;

            if (TheAnimatorParamSetter.isRotateAngleBiggerThanTurnTolerance())
            {
                aniParams.ShouldTurn_ = true;
                aniParams.TurnAngle = ThePlayerTransformObject.TheAngle.degrees;
                yield return null;
                Vector3 thePosition = ThePlayerTransformObject.TheTransform.position;
                while (!IsInTurningAnimaiton())
                {
                    aniParams.TurnOnSpot = false;
                    yield return null;
                    // The position is sampled each frame until the turn state begins, so the held
                    // point is the last one before turning.
                    thePosition = ThePlayerTransformObject.TheTransform.position;
                }
                while (IsInTurningAnimaiton())
                {
                    aniParams.ShouldTurn_ = false;
                    ThePlayerTransformObject.TheTransform.position = thePosition;
                    GetPlayerTransformObject().SetAngleToRotationalFromDestination(GetDestination());
                    TheAnimatorParamSetter.ShouldAutoUpdateTurn = true;

                    yield return null;
                }
            }
            TheAnimatorParamSetter.ShouldAutoUpdateTurn = true;

            ThePlayerTransformObject.TheAngle = new Angle(0.0f);
            aniParams.TurnAngle = 0;
            aniParams.RotateAngle = 0;
            aniParams.TurnOnSpot = false;
            ThePlayerTransformObject.TheAngle = new Angle(0.0f);
            ThePlayerSignals.StopMoving.Dispatch();

            TheAutoPlaceActorToDestination._theActor.TheTransform.SetFullPlanerTo(GetDestination());
            yield return null;
        }

        /// <summary>
        /// Entry that includes the backward check; the scripted tasks use it.
        /// </summary>
        public void OnEnterAutoPlayerMove()
        {
            OnEnterAutoPlayerMove(true);
        }
        /// <summary>
        /// Shared entry: default speed multiplier, an optional backward check, and a timer reset.
        /// Head look-at is turned off unless the grab wheel is active.
        /// </summary>
        public void OnEnterAutoPlayerMove(bool withMoveBackwardCheck)
        {
            GetPlayerTransformObject().SetSpeedMultiplerToDefault();
            if (withMoveBackwardCheck)
            {
                MoveBackwardCheck();
            }
            
            PlayerToDestination.ResetTimeAndCalculateMaxTime(GetDestination());
            if (!TheInteractionWheelSignals.IsGrabWheel()){
                TheInteractionWheelSignals.SetHeadLookAtEnabled.Dispatch(false);    
            }
        }

        /// <summary>
        /// Like the auto entry, but without the backward check or the head look-at change.
        /// </summary>
        public void OnEnterMousePlayerMove()
        {
            GetPlayerTransformObject().SetSpeedMultiplerToDefault();
            PlayerToDestination.ResetTimeAndCalculateMaxTime(GetDestination());
        }
        /// <summary>
        /// Returns the destination handler's own transform, the same reference, after calling
        /// SetPosY on it with the player transform. Every call repeats this on that shared
        /// transform.
        /// </summary>
        public Transform GetDestination()
        {
            Transform destination = ThePlayerDestinationHandler.Destination;
            Transform actor = GetPlayerTransformObject().TheTransform;
            destination.SetPosY(actor);
            return destination;
        }
        /// <summary>
        /// The nav agent is re-enabled both before and after the transform is moved directly;
        /// SetPositionTo does the same.
        /// </summary>
        public void SetPlanerTo(Transform destination)
        {
            TheNavAgentDriver.ReenableNavMeshAgent();
            ThePlayerTransformObject.SetToUsingPlaner(destination);
            TheNavAgentDriver.ReenableNavMeshAgent();
        }
        public void SetPositionTo(Vector3 destination)
        {
            TheNavAgentDriver.ReenableNavMeshAgent();
            ThePlayerTransformObject.TheTransform.position = destination;
            TheNavAgentDriver.ReenableNavMeshAgent();
        }
        /// <summary>
        /// Builds the machine from the animator signals' state list, so TheAnimatorSignals must be
        /// assigned first. Update, LateUpdate and the animator property all use the result.
        /// </summary>
        public void InitAnimatorMachine(Animator unityAnimator)
        {
            TheAnimatorMachine = new AnimatorMachine(unityAnimator, TheAnimatorSignals.GetStateList());
        }
        /// <summary>
        /// Zeroes the target speed, stops joypad input, and pushes the animator params at once
        /// instead of waiting for the next Update.
        /// </summary>
        private void StopMovement()
        {
            TheActorJoypadMovementInputHandler.TheActorSpeedController.SetTargetSpeed(Speed.Zero);
            TheActorJoypadMovementInputHandler.StopMovement();
            TheAnimatorParamSetter.UpdateAnimatorParams();
        }

        /// <summary>
        /// Publishes the two task factories that AutoMoveTo uses, and maps player and animator
        /// signals to handlers; OnEnable calls it first.
        /// </summary>
        private void InitPlayerSignals()
        {
            ThePlayerSignals.AutoMoveTask = AutoMovePlayerTask;
            ThePlayerSignals.AutoPositionTask = AutoPositionPlayerTask;

            TheSignalHandler.AddActionToSignal(new Dictionary<strange.extensions.signal.impl.Signal, Action>{
                    { ThePlayerSignals.RunIncrease, delegate
                        {
                            // Sprinting doubles the manual speed multiplier; auto moves get a cap
                            // of 2 only when AllowSprintInAutoMove is set.
                            GetPlayerTransformObject().SpeedMultiplier = 2;
                            if(AllowSprintInAutoMove){
                                MaxAutoMoveSpeed = 2f;    
                            }else{
                                MaxAutoMoveSpeed = 1f;
                            }
                        }
                    },
                    { ThePlayerSignals.RunDecrease, delegate
                        {
                             GetPlayerTransformObject().SpeedMultiplier = 1f;
                             MaxAutoMoveSpeed =  1f;

                        }
                    },
                    { ThePlayerSignals.SlowSpeedDown, delegate
                        {
                            // Zero input passed with the main camera, the same call shape as
                            // manual Move input.
                            TheActorJoypadMovementInputHandler.JoypadInput(Vector2.zero, UnityVars.Camera.Main, true);
                        }
                    },
                    { ThePlayerSignals.StopMoving, delegate
                        {
                            this.StopMovement();
                        }
                    },
                    { ThePlayerSignals.StopMovingAndResetPath, delegate
                        {
                            StopMovement();
                            TheNavAgentDriver.ResetPath();
                            aniParams.TurnOnSpot = false;
                            ThePlayerTransformObject.TheAngle = new Angle(0.0f);
                            aniParams.TheAnimator.applyRootMotion = true;
                        }
                    },
                   { ThePlayerSignals.ExitChair, delegate
                        {
                           // Blocks the wheel and inventory while the player leaves the chair; the
                           // SittingOutChair exit handler in OnEnable later sets the state back to
                           // Normal.
                           ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
                            aniParams.Sitting = false;
                            aniParams.Talk = false;
                        }
                    },
                    { TheAnimatorSignals.BaseLayer_TurnBlendTree.OnEnter, TurnBlendTreeOnEnter },
                    { TheAnimatorSignals.BaseLayer_TurnBlendTree.OnExit, TurnBlendTreeOnExit },
                    { ThePlayerSignals.ExitSofa, delegate
                        {
                            aniParams.SittingSofa = false;
                        }
                    },
                    { ThePlayerSignals.ExitBike, delegate
                        {
                            aniParams.Bike = false;
                        }
                    },
                    { ThePlayerSignals.ExitTreadmill, delegate
                        {
                            aniParams.Treadmill = false;
                        }
                    },
                    { ThePlayerSignals.ExitFridge, delegate
                        {
                            aniParams.Fridge = false;
                        }
                    },
                    { ThePlayerSignals.ExitRock ,ReturnToStandard },
                    { ThePlayerSignals.ExitTube , ReturnToStandard},
                    { ThePlayerSignals.ReturnToStandard ,ReturnToStandard },
                    { ThePlayerSignals.InteractTutorialTurn , InteractTutorialTurn },
                   
                }
            );

            // Registered on its own, outside the dictionary.
            TheSignalHandler.AddActionToSignal(CancelAutoMove, ThePlayerSignals.CancelPlayerAutoMove);

        }

        [Inject] public PlayerItemCollectorSignals itemCollectorSignals { get; set; }

        /// <summary>
        /// Sets a destination at the player's own position, with a yaw equal to the camera's plus
        /// 180 degrees, so the player faces the camera. In Normal state a turn-on-spot task is
        /// queued; otherwise only the head is pointed at the camera. The final action turns off
        /// head rotation, returns to rest, starts the dialogue, and waits for a complete
        /// DialogFinished.
        /// </summary>
        private void InteractTutorialTurn()
        {
            PlayerMoveMono player = Finder.FindMe<PlayerMoveMono>();

            TheJobMaker
                .Clear()
                .DoAction(delegate
            {
                    Quaternion cameraRotation = Quaternion.Euler(0, UnityEngine.Camera.main.transform.rotation.eulerAngles.y, 0) * Quaternion.Euler(0, 180, 0);
                    ThePlayerDestinationHandler.SetDestination(GetPlayerTransformObject().TheTransform.position, cameraRotation);
            });

            if (ThePlayerSignals.GetState() == PlayerState.Normal)
            {
                // Added to TheJobManager directly, not through TheJobMaker.
                TheJobManager += AutoTurnOnSpotTask();
            }
            else
            {
          
                TheJobManager += delegate
                {
                    player.ThePlayerHeadMove.SetOverrideTarget(UnityEngine.Camera.main.transform);
                };

            }
            TheJobMaker.DoAction(delegate
            {
                player.ThePlayerHeadMove.HeadRotationEnabled = false;

                ThePlayerSignals.ReturnToRestingState.Dispatch();

                DialogueSignals.PlayFlappingInteract.Dispatch();
               
                _dialogSignalHandler.AddActionToSignal<DialogueEndData>(
                    delegate(DialogueEndData dialogueEndData)
                    {
                        if (dialogueEndData.complete)
                        {
                            player.ThePlayerHeadMove.HeadRotationEnabled = true;
                            player.ThePlayerHeadMove.RemoveOverrideTarget();
                            // RemoveAll clears every handler on _dialogSignalHandler, this one
                            // included; an incomplete dialogue end leaves it registered and
                            // waiting.
                            _dialogSignalHandler.RemoveAll();
                        }
                    }
                    , TheDialogSignals.DialogFinished);
            }).Start();
        }
        [Inject] public DialogSignals TheDialogSignals { get; set; }

        /// <summary>
        /// A separate handler, so the dialogue listener can be removed without touching
        /// TheSignalHandler.
        /// </summary>
        private SignalHandler _dialogSignalHandler = new SignalHandler();

        private void TurnBlendTreeOnEnter()
        {
            IsInTurnBlendTree = true;
        }
        private void TurnBlendTreeOnExit()
        {
            IsInTurnBlendTree = false;
        }
        /// <summary>
        /// Also turns root motion back on, which several auto tasks and interaction states change.
        /// </summary>
        public void ReturnToStandard()
        {
            ThePlayerSignals.ReturnToRestingState.Dispatch();
            aniParams.TheAnimator.applyRootMotion = true;
        }
        /// <summary>
        /// Used only by waitForNavAgentToBeEnabled, to check and activate the nav agent.
        /// </summary>
        public ActorNavPair TheNavPair { get; set; }

        public SignalHandler TheSignalHandler;
        /// <summary>
        /// Created in OnEnable; AutoPlayerMoveChecking uses it on every steering step.
        /// </summary>
        private PlayerAutoJoystickCorrector _corrector;

        /// <summary>
        /// Wires the player signals, creates the corrector, registers the animator state handlers,
        /// and creates TheJobMaker last.
        /// </summary>
        [UnityMessage]
        public void OnEnable()
        {
            InitPlayerSignals();

            _corrector = new PlayerAutoJoystickCorrector(ThePlayerTransformObject);

            // Door and ladder states: leaving them calls ResetPathAndUpdatePosition on the driver,
            // while entering or staying in them, in the next registration, sets the off-mesh-link
            // mode on.
            TheSignalHandler.AddActionToSignals(() => {
                TheNavAgentDriver.ResetPathAndUpdatePosition();
            }, 

                TheAnimatorSignals.OpenDoor_WalkLeft.OnExit,
                TheAnimatorSignals.OpenDoor_WalkLeftTutorial.OnExit,
                TheAnimatorSignals.OpenDoor_ShipDoor1.OnExit,
                TheAnimatorSignals.OpenDoor_ShipDoor2.OnExit,
                TheAnimatorSignals.Ladder_EngineeringLadderDown.OnExit,
                TheAnimatorSignals.Ladder_EngineeringLadderUp.OnExit,
                TheAnimatorSignals.Ladder_OutsideLadderDown.OnExit,
                TheAnimatorSignals.Ladder_OutsideLadderUp.OnExit,
                TheAnimatorSignals.OpenDoor_AirlockDoor.OnExit
                );

            TheSignalHandler.AddActionToSignals(() => {
                TheNavAgentDriver.SetNavMeshOffLink(true);
            }, 
                
                TheAnimatorSignals.OpenDoor_Door.OnEnter, 
                TheAnimatorSignals.OpenDoor_DoorTutorial.OnEnter,
                TheAnimatorSignals.OpenDoor_Door.OnStay, 
                TheAnimatorSignals.OpenDoor_DoorTutorial.OnStay,
                TheAnimatorSignals.OpenDoor_ShipDoor1.OnEnter, 
                TheAnimatorSignals.OpenDoor_ShipDoor1.OnStay,
                TheAnimatorSignals.OpenDoor_ShipDoor2.OnEnter, 
                TheAnimatorSignals.OpenDoor_ShipDoor2.OnStay,
                TheAnimatorSignals.Ladder_EngineeringLadderDown.OnEnter, 
                TheAnimatorSignals.Ladder_EngineeringLadderUp.OnEnter,
                TheAnimatorSignals.Ladder_EngineeringLadderDown.OnStay, 
                TheAnimatorSignals.Ladder_EngineeringLadderUp.OnStay,
                TheAnimatorSignals.Ladder_OutsideLadderDown.OnEnter, 
                TheAnimatorSignals.Ladder_OutsideLadderDown.OnStay,
                TheAnimatorSignals.Ladder_OutsideLadderUp.OnEnter, 
                TheAnimatorSignals.Ladder_OutsideLadderUp.OnStay,
                TheAnimatorSignals.OpenDoor_AirlockDoor.OnEnter,
                TheAnimatorSignals.OpenDoor_AirlockDoor.OnStay

                );

            // Move passes the main camera; MoveNoCamera passes null, as auto steering does.
            TheSignalHandler.AddActionToSignal<ITwoAxisControl>(delegate(ITwoAxisControl axis) {
                TheActorJoypadMovementInputHandler.JoypadInput(axis.Value, UnityVars.Camera.Main, true);
            }, ThePlayerSignals.Move);

            TheSignalHandler.AddActionToSignal<Vector2>(delegate(Vector2 axis) {
                TheActorJoypadMovementInputHandler.JoypadInput(axis, null, true);
            }, ThePlayerSignals.MoveNoCamera);


            TheSignalHandler.AddActionToSignal(() => {
                    TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.Closed);
                    ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
                },
                TheAnimatorSignals.CockpitSit_SittingOutChair.OnEnter
            );

            // The SittingOutChair exit also has a second handler below that re-enables the nav
            // agent.
            TheSignalHandler.AddActionToSignal(() => {
                ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
				ThePlayerHeadMove.HeadRotationEnabled = true;
            },

                TheAnimatorSignals.CockpitSit_SittingOutChair.OnExit
            );

            TheSignalHandler.Add(delegate{
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
                }
            ).To(
                TheAnimatorSignals.OpenDoor_WalkLeft.OnExit,
                TheAnimatorSignals.OpenDoor_ReturnControl.OnExit
            );

            // Clearing Step once a step state is playing is what lets the step loop in
            // autoMovePlayerTask finish after the animation.
            TheSignalHandler.AddActionToSignals(() => {
                    aniParams.Step = false;
                },
                TheAnimatorSignals.Step_Shortstep.OnStay,
                TheAnimatorSignals.Step_Longstep.OnStay,
                TheAnimatorSignals.Step_Midstep.OnStay,
                TheAnimatorSignals.Step_Shortstep.OnStay
            );

            // These states turn on root motion and disable the nav agent, and the exits below
            // enable it again; for the bike, it is disabled on MountBike enter and enabled on
            // BikeDismount exit.
            TheSignalHandler.AddActionToSignals(() => {
                aniParams.TheAnimator.applyRootMotion = true;
                TheNavAgentDriver.NavAgent.enabled = false;
            },
                TheAnimatorSignals.InteractionGags_Toaster.OnEnter,
                TheAnimatorSignals.Ladder_HatchStuck.OnEnter,
                TheAnimatorSignals.Ladder_LadderDescend.OnEnter,
                TheAnimatorSignals.Ladder_LadderAscend.OnEnter,
                TheAnimatorSignals.Bike_MountBike.OnEnter
            );

            TheSignalHandler.AddActionToSignals(() => {
                    TheNavAgentDriver.NavAgent.enabled = true;
                },
                TheAnimatorSignals.InteractionGags_Gertea.OnExit,
                TheAnimatorSignals.InteractionGags_Toaster.OnExit,
                TheAnimatorSignals.Ladder_HatchStuck.OnExit,
                TheAnimatorSignals.Ladder_LadderDescend.OnExit,
                TheAnimatorSignals.Ladder_LadderAscend.OnExit,
                TheAnimatorSignals.Bike_BikeDismount.OnExit
            );

            TheSignalHandler.AddActionToSignals(() => {
                ThePlayerSignals.SetState.Dispatch(PlayerState.Cockpit);
                ThePlayerHeadMove.HeadRotationEnabled = false;
            },
                TheAnimatorSignals.CockpitSit_SittingIdle.OnEnter
            );

            TheSignalHandler.AddActionToSignals(() => {
                ThePlayerSignals.SetState.Dispatch(PlayerState.SofaSitting);
                TheInteractionWheelSignals.RemoveAllItems.Dispatch();
                TheInteractionWheelSignals.ForceWheelToHaveNoItem.Dispatch();
                itemCollectorSignals.ClearAndRecollectItems.Dispatch();
            },
                TheAnimatorSignals.SofaSit_SofaSit.OnEnter
            );

            TheSignalHandler.AddActionToSignals(() => { ThePlayerSignals.SetState.Dispatch(PlayerState.Bicycle); },
                TheAnimatorSignals.Bike_MountBike.OnExit
            );

            TheSignalHandler.AddActionToSignals(() => {
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Treadmill);
                    itemCollectorSignals.ClearAndRecollectItems.Dispatch();
                },
                TheAnimatorSignals.Treadmill_TreadmillMount.OnExit
            );

            TheSignalHandler.AddActionToSignals(() => {
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Fridge);
                    itemCollectorSignals.ClearAndRecollectItems.Dispatch();
                },
                TheAnimatorSignals.OpenFridge_FridgeOpenIdle.OnEnter
            );

            // Mount, sit-up and dismount transitions block the wheel and inventory until their
            // exits, below, turn item collection back on and return the state to Normal.
            TheSignalHandler.AddActionToSignals(() => {
                ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
            },
                TheAnimatorSignals.Bike_MountBike.OnEnter,
                TheAnimatorSignals.SofaSit_SofaSitUp.OnEnter,
                TheAnimatorSignals.Treadmill_TreadmillDismount.OnEnter,
                TheAnimatorSignals.Bike_BikeDismount.OnEnter
            );

            TheSignalHandler.AddActionToSignals(() => {
                    ItemCollectorSignals.SetEnabled.Dispatch(true);
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
                    TheNavAgentDriver.NavAgent.enabled = true;
                },
                TheAnimatorSignals.SofaSit_SofaSitUp.OnExit,
                TheAnimatorSignals.Treadmill_TreadmillDismount.OnExit,
                TheAnimatorSignals.OpenFridge_FridgeClose.OnExit,
                TheAnimatorSignals.Bike_BikeDismount.OnExit
            );

            // The MoveToPosition signal goes to the Vector3 overload, so it is also subject to
            // CanBeInterrupted.
            TheSignalHandler.AddActionToSignal<Vector3>(MouseMoveToPosition, ThePlayerSignals.MoveToPosition);

            TheSignalHandler.AddActionToSignal(
                delegate()
                {
                    TheNavAgentDriver.ReenableNavMeshAgent();
                }
                ,TheAnimatorSignals.CockpitSit_SittingOutChair.OnExit
            );

            // TheJobMaker wraps this instance and is made only after every handler is registered.
            TheJobMaker = new PlayerJobMaker(this);
        }

        /// <summary>
        /// Replaces any queued job with the scripted walk followed by the position settle. The task
        /// delegates come from InitPlayerSignals, so OnEnable must have run first.
        /// </summary>
        public void AutoMoveTo(Transform destination)
        {
            TheJobManager.ClearJob();
            TheJobManager += ThePlayerSignals.AutoMoveTask(destination);
            TheJobManager += ThePlayerSignals.AutoPositionTask();
            TheJobManager.StartJob();
        }
    }
}
