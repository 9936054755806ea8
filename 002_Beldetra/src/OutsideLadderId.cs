/*
 * Runs the outside ladder as a door item. The player climbs with the "OutsideLadderDown" and
 * "OutsideLadderUp" triggers. The ladder's own animator machine is driven every frame. When a
 * climb ends, the interactive item moves to the marker at the end the player reached, and a
 * finished descent progresses the OutsideLadder story. The ladder appears instantly once
 * LookBinoculars is complete. It also appears when the cliff ladder cutscene camera is chosen;
 * four seconds later the cameras, binoculars, the Aled item and player control are restored and
 * LookBinoculars is progressed.
 */
using System.Collections;
using Beldetra.Player.Move;
using Beldetra.Common;
using UnityEngine;

public class OutsideLadderId : DoorItemId
{
    /// <summary>
    /// The animator machine is built at the end of InitItem from _animator and the state list of
    /// TheAnimatorSignals. OnUpdate and OnLateUpdate forward to it every frame.
    /// </summary>
    public AnimatorMachine TheAnimatorMachine;
    public Animator _animator;

    /// <summary>
    /// Holds every subscription made in InitItem. All are removed in OnDestroy.
    /// </summary>
    private SignalHandler _signalHandler = new SignalHandler();
    public LadderOutsideACAnimatorSignals TheAnimatorSignals = new LadderOutsideACAnimatorSignals();

    public OutsideLadderId()
    {

    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        TheAnimatorMachine.Update();
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        TheAnimatorMachine.LateUpdate();
    }

    [Inject]
    public LadderOutsideDownAE LadderDownAe { get; set; }

    [Inject]
    public LadderOutsideUpAE LadderUpAe { get; set; }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.UseCustsceneCameraSignal CutsceneCamSignal { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera CinemaCamSignal { get; set; }

    [Inject]
    public BinocularItem Binoculars { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        // Both ladder event handlers are armed before the item is built, so they are registered
        // before any climb can start.
        LadderDownAe.Init();
        LadderUpAe.Init();

        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, "OutsideLadderDown", DoorOut.Text, "OutsideLadderUp");
        }
        else
        {
            Debug.Log("Door " + name + " is missing Display Text");
        }
        // The click and mouse colliders come from child Id components, so both must exist under
        // this object.
        GenericItem.ItemCollider = this.FindItemComponentId<ItemColliderId>().GetComponent<Collider>();
        GenericItem.MouseCollider = this.FindItemComponentId<ItemMouseColliderId>().GetComponent<Collider>();



        // When the down climb ends, the item moves to the bottom marker and the OutsideLadder
        // story state is progressed.
        _signalHandler.AddActionToSignal(() =>
        {
            PositionButtonToBottom();
            ProgressStory.Dispatch(Beldetra.Story.StoryStates.OutsideLadder);

        }, thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_OutsideLadderDown.OnExit);
        _signalHandler.AddActionToSignal(() =>
        {
            PositionButtonToTop();

        }, thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_OutsideLadderUp.OnExit);
        _signalHandler.AddActionToSignal<Assets.Beldetra.IoC.Cinema.CutsceneCameras>(OnCustsceneCameraChanged, CutsceneCamSignal);
        // An already-completed state is handled at once. The listener below handles the state
        // exiting later.
        if (StoryManager.isStateComplete(Beldetra.Story.StoryStates.LookBinoculars))
        {
            EnableInstant();
        }
        _signalHandler.AddActionToSignal<Beldetra.Story.StoryStates>(delegate (Beldetra.Story.StoryStates state)
        {
            if (state == Beldetra.Story.StoryStates.LookBinoculars)
            {
                EnableInstant();
            }
        }, StorySignals.OnStoryStateExit);

        // Built last, so the animator machine uses the configured _animator and signal state list.
        GenericItem.IsMetal = false;

        TheAnimatorMachine = new AnimatorMachine(_animator, TheAnimatorSignals.GetStateList());
    }

    /// <summary>
    /// Compares only the vertical offsets to each marker. For example, with the player at y 0, the
    /// bottom marker at 0.5 and the top at 6, 0.5 is less than 6, so the item moves to the bottom.
    /// Equal offsets choose the top.
    /// </summary>
    public void ButtonPositionCheck()
    {
        var bottomItem = this.FindMe<OutsideLadderBottomButtonPositionId>().transform;
        var topItem = this.FindMe<OutsideLadderTopButtonPositionId>().transform;

        var bottom = bottomItem.position.y - thePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position.y;
        var top = topItem.position.y - thePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position.y;

        if (Mathf.Abs(bottom) < Mathf.Abs(top))
        {
            PositionButtonToBottom();
        }
        else
        {
            PositionButtonToTop();
        }
    }

    private void PositionButtonToBottom()
    {
        GenericItem.ItemTransform.position = this.FindMe<OutsideLadderBottomButtonPositionId>().transform.position;
    }

    private void PositionButtonToTop()
    {
        GenericItem.ItemTransform.position = this.FindMe<OutsideLadderTopButtonPositionId>().transform.position;
    }

    private void OnCustsceneCameraChanged(Assets.Beldetra.IoC.Cinema.CutsceneCameras cam)
    {
        // The object is activated first because Unity cannot start a coroutine on an inactive
        // GameObject.
        if (cam == Assets.Beldetra.IoC.Cinema.CutsceneCameras.CliffLadderCamera)
        {
            gameObject.SetActive(true);
            StartCoroutine(ReturnCameraAfterSeconds());
        }
    }

    [Inject]
    public AledOutsideItem TheAledOutsideItem { get; set; }

    private IEnumerator ReturnCameraAfterSeconds()
    {
        // After four seconds of the cliff camera, control is handed back in this order, and the
        // LookBinoculars story state is progressed last.
        yield return new WaitForSeconds(4f);
        TheAledOutsideItem.ReturnToAiOnCliffCameraChange();
        Binoculars.Remove();
        CinemaCamSignal.Dispatch();
        ThePlayerSignals.ApplyRootMotionAndReturnToNormal.Dispatch();
        ProgressStory.Dispatch(Beldetra.Story.StoryStates.LookBinoculars);
    }

    /// <summary>
    /// Activates the ladder and jumps its animator straight to the "idle" state.
    /// </summary>
    public void EnableInstant()
    {
        gameObject.SetActive(true);
        _animator.Play("idle");
    }

    /// <summary>
    /// Subscriptions are removed after the base teardown. The null check covers a handler that is
    /// missing.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    [PostConstruct(3)]
    override public void InitPostLoad()
    {
        _factory.MakePostLoad();
    }
}
