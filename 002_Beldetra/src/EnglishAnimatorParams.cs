/*
 * Wraps a Unity Animator so that callers read and write its controller parameters through typed
 * members instead of name strings. Each property passes its value to the Animator's Get/Set method
 * for its type under a fixed parameter name, and each Reset/Set method pair clears or raises one
 * trigger. Nothing is cached, so every get reads the Animator's current value. TheAnimator must be
 * assigned before any member is used.
 */
using UnityEngine;

public class EnglishAnimatorParams : IEnglishAnimatorParams
{
    /// <summary>
    /// Every member reads or writes parameters on this Animator, and no member checks it. Using any
    /// member while it is null throws a NullReferenceException. It can be replaced at any time, and
    /// later calls then act on the new Animator.
    /// </summary>
    public Animator TheAnimator { get; set; }

    /// <summary>
    /// A Unity trigger stays set until a transition consumes it. Clearing AnyStateTrigger here
    /// stops a trigger that was raised but never used from firing a later transition.
    /// </summary>
    public void ResetAnyStateTrigger()
    {
        TheAnimator.ResetTrigger("AnyStateTrigger");
    }

    /// <summary>
    /// The trigger stays pending until a transition consumes it or ResetAnyStateTrigger clears it.
    /// Raising it again while it is still pending adds nothing, because a trigger holds one on/off
    /// state and not a count.
    /// </summary>
    public void SetAnyStateTrigger()
    {
        TheAnimator.SetTrigger("AnyStateTrigger");
    }

    /// <summary>
    /// The int is passed through exactly as given, with no conversion or range check, so writing 0
    /// stores 0.
    /// </summary>
    public int AnyStateHash
    {
        get { return TheAnimator.GetInteger("AnyStateHash"); }
        set { TheAnimator.SetInteger("AnyStateHash", value); }
    }

    /// <summary>
    /// Bool parameters such as Walking keep their value until code sets them again. The trigger
    /// methods in this class are different: a trigger clears itself once a transition consumes it.
    /// </summary>
    public bool Walking
    {
        get { return TheAnimator.GetBool("Walking"); }
        set { TheAnimator.SetBool("Walking", value); }
    }

    /// <summary>
    /// The float is written without damping or clamping. For example, -1.5 is stored as -1.5 and is
    /// seen by the Animator the next time it evaluates.
    /// </summary>
    public float LeftRight
    {
        get { return TheAnimator.GetFloat("LeftRight"); }
        set { TheAnimator.SetFloat("LeftRight", value); }
    }

    /// <summary>
    /// TurnAngle and RotateAngle are separate float parameters, so writing one leaves the other
    /// unchanged.
    /// </summary>
    public float TurnAngle
    {
        get { return TheAnimator.GetFloat("TurnAngle"); }
        set { TheAnimator.SetFloat("TurnAngle", value); }
    }

    public float RotateAngle
    {
        get { return TheAnimator.GetFloat("RotateAngle"); }
        set { TheAnimator.SetFloat("RotateAngle", value); }
    }

    /// <summary>
    /// The ShouldTurn trigger is a separate parameter from the SHOULD_TURN bool behind ShouldTurn_.
    /// Clearing this trigger does not change that bool, and setting ShouldTurn_ does not raise this
    /// trigger.
    /// </summary>
    public void ResetShouldTurn()
    {
        TheAnimator.ResetTrigger("ShouldTurn");
    }

    public void SetShouldTurn()
    {
        TheAnimator.SetTrigger("ShouldTurn");
    }

    public bool ChangeDir
    {
        get { return TheAnimator.GetBool("ChangeDir"); }
        set { TheAnimator.SetBool("ChangeDir", value); }
    }

    public bool Waiting
    {
        get { return TheAnimator.GetBool("Waiting"); }
        set { TheAnimator.SetBool("Waiting", value); }
    }

    /// <summary>
    /// The property is named IdleRandom but the parameter it uses is Idle_Random. A rename must
    /// update the string, because a mismatch between the string and the controller is not caught at
    /// compile time.
    /// </summary>
    public int IdleRandom
    {
        get { return TheAnimator.GetInteger("Idle_Random"); }
        set { TheAnimator.SetInteger("Idle_Random", value); }
    }

    /// <summary>
    /// The property InventoryAnim uses the parameter Inventory_Anim, which has an underscore that
    /// the property name lacks.
    /// </summary>
    public int InventoryAnim
    {
        get { return TheAnimator.GetInteger("Inventory_Anim"); }
        set { TheAnimator.SetInteger("Inventory_Anim", value); }
    }

    public bool Sitting
    {
        get { return TheAnimator.GetBool("Sitting"); }
        set { TheAnimator.SetBool("Sitting", value); }
    }

    public bool SittingSofa
    {
        get { return TheAnimator.GetBool("SittingSofa"); }
        set { TheAnimator.SetBool("SittingSofa", value); }
    }

    /// <summary>
    /// Speed has no bounds in this class, so negative or very large values go straight to the
    /// Animator.
    /// </summary>
    public float Speed
    {
        get { return TheAnimator.GetFloat("Speed"); }
        set { TheAnimator.SetFloat("Speed", value); }
    }

    /// <summary>
    /// The trailing underscore keeps this bool property apart from the
    /// ResetShouldTurn/SetShouldTurn methods. It uses the parameter SHOULD_TURN, which is separate
    /// from the ShouldTurn trigger.
    /// </summary>
    public bool ShouldTurn_
    {
        get { return TheAnimator.GetBool("SHOULD_TURN"); }
        set { TheAnimator.SetBool("SHOULD_TURN", value); }
    }

    /// <summary>
    /// The property AnimComp uses the parameter Anim_Comp.
    /// </summary>
    public bool AnimComp
    {
        get { return TheAnimator.GetBool("Anim_Comp"); }
        set { TheAnimator.SetBool("Anim_Comp", value); }
    }

    public bool Vault
    {
        get { return TheAnimator.GetBool("Vault"); }
        set { TheAnimator.SetBool("Vault", value); }
    }

    /// <summary>
    /// HeadAngle and HeadTilt are separate floats, and each is passed through with no unit
    /// conversion.
    /// </summary>
    public float HeadAngle
    {
        get { return TheAnimator.GetFloat("HeadAngle"); }
        set { TheAnimator.SetFloat("HeadAngle", value); }
    }

    /// <summary>
    /// Talk, TalkPose, Jaw and AutoJaw are four separate parameters. None is derived from another,
    /// so callers have to set each one they need.
    /// </summary>
    public bool Talk
    {
        get { return TheAnimator.GetBool("Talk"); }
        set { TheAnimator.SetBool("Talk", value); }
    }

    public int TalkPose
    {
        get { return TheAnimator.GetInteger("TalkPose"); }
        set { TheAnimator.SetInteger("TalkPose", value); }
    }

    public float Jaw
    {
        get { return TheAnimator.GetFloat("Jaw"); }
        set { TheAnimator.SetFloat("Jaw", value); }
    }

    public bool AutoJaw
    {
        get { return TheAnimator.GetBool("AutoJaw"); }
        set { TheAnimator.SetBool("AutoJaw", value); }
    }

    /// <summary>
    /// The int parameter is addressed by its upper-case name SUPER_STATE, while the property is
    /// named SuperState.
    /// </summary>
    public int SuperState
    {
        get { return TheAnimator.GetInteger("SUPER_STATE"); }
        set { TheAnimator.SetInteger("SUPER_STATE", value); }
    }

    public bool WalkBack
    {
        get { return TheAnimator.GetBool("WalkBack"); }
        set { TheAnimator.SetBool("WalkBack", value); }
    }

    /// <summary>
    /// StepDistance is set independently of the Step bool below; writing one does not touch the
    /// other.
    /// </summary>
    public float StepDistance
    {
        get { return TheAnimator.GetFloat("StepDistance"); }
        set { TheAnimator.SetFloat("StepDistance", value); }
    }

    public bool Step
    {
        get { return TheAnimator.GetBool("Step"); }
        set { TheAnimator.SetBool("Step", value); }
    }

    public float HeadTilt
    {
        get { return TheAnimator.GetFloat("HeadTilt"); }
        set { TheAnimator.SetFloat("HeadTilt", value); }
    }

    /// <summary>
    /// Door and DoorTutorial are different triggers, and ResetDoor clears only Door.
    /// </summary>
    public void ResetDoor()
    {
        TheAnimator.ResetTrigger("Door");
    }

    public void SetDoor()
    {
        TheAnimator.SetTrigger("Door");
    }

    public void ResetUse()
    {
        TheAnimator.ResetTrigger("Use");
    }

    public void SetUse()
    {
        TheAnimator.SetTrigger("Use");
    }

    public void ResetGrab()
    {
        TheAnimator.ResetTrigger("Grab");
    }

    public void SetGrab()
    {
        TheAnimator.SetTrigger("Grab");
    }

    /// <summary>
    /// The parameter string GrabHight has to match the controller's parameter name character for
    /// character, so it is kept exactly as written.
    /// </summary>
    public float GrabHight
    {
        get { return TheAnimator.GetFloat("GrabHight"); }
        set { TheAnimator.SetFloat("GrabHight", value); }
    }

    /// <summary>
    /// This trigger and every trigger pair after it work the same way. Set raises the trigger and
    /// returns at once without waiting for any animation, and Reset drops the trigger if no
    /// transition has consumed it yet.
    /// </summary>
    public void ResetScope()
    {
        TheAnimator.ResetTrigger("Scope");
    }

    public void SetScope()
    {
        TheAnimator.SetTrigger("Scope");
    }

    public void ResetVacuum()
    {
        TheAnimator.ResetTrigger("Vacuum");
    }

    public void SetVacuum()
    {
        TheAnimator.SetTrigger("Vacuum");
    }

    public void ResetNoVacuum()
    {
        TheAnimator.ResetTrigger("NoVacuum");
    }

    public void SetNoVacuum()
    {
        TheAnimator.SetTrigger("NoVacuum");
    }

    public void ResetToaster()
    {
        TheAnimator.ResetTrigger("Toaster");
    }

    public void SetToaster()
    {
        TheAnimator.SetTrigger("Toaster");
    }

    public void ResetTraytable()
    {
        TheAnimator.ResetTrigger("Traytable");
    }

    public void SetTraytable()
    {
        TheAnimator.SetTrigger("Traytable");
    }

    public void ResetHandCup()
    {
        TheAnimator.ResetTrigger("HandCup");
    }

    public void SetHandCup()
    {
        TheAnimator.SetTrigger("HandCup");
    }

    public void ResetMakeTea()
    {
        TheAnimator.ResetTrigger("MakeTea");
    }

    public void SetMakeTea()
    {
        TheAnimator.SetTrigger("MakeTea");
    }

    public void ResetSkippedSequence()
    {
        TheAnimator.ResetTrigger("SkippedSequence");
    }

    public void SetSkippedSequence()
    {
        TheAnimator.SetTrigger("SkippedSequence");
    }

    public void ResetAledSpillage()
    {
        TheAnimator.ResetTrigger("AledSpillage");
    }

    public void SetAledSpillage()
    {
        TheAnimator.SetTrigger("AledSpillage");
    }

    public void ResetDoorTutorial()
    {
        TheAnimator.ResetTrigger("DoorTutorial");
    }

    public void SetDoorTutorial()
    {
        TheAnimator.SetTrigger("DoorTutorial");
    }

    public void ResetLadderAscend()
    {
        TheAnimator.ResetTrigger("LadderAscend");
    }

    public void SetLadderAscend()
    {
        TheAnimator.SetTrigger("LadderAscend");
    }

    public void ResetLadderDescend()
    {
        TheAnimator.ResetTrigger("LadderDescend");
    }

    public void SetLadderDescend()
    {
        TheAnimator.SetTrigger("LadderDescend");
    }

    public void ResetHatchOpen()
    {
        TheAnimator.ResetTrigger("HatchOpen");
    }

    public void SetHatchOpen()
    {
        TheAnimator.SetTrigger("HatchOpen");
    }

    public void ResetHatchStuck()
    {
        TheAnimator.ResetTrigger("HatchStuck");
    }

    public void SetHatchStuck()
    {
        TheAnimator.SetTrigger("HatchStuck");
    }

    /// <summary>
    /// The parameter kllo is addressed by its lower-case string. The capital letter in the property
    /// name Kllo does not change the name sent to the Animator.
    /// </summary>
    public float Kllo
    {
        get { return TheAnimator.GetFloat("kllo"); }
        set { TheAnimator.SetFloat("kllo", value); }
    }

    public bool Treadmill
    {
        get { return TheAnimator.GetBool("Treadmill"); }
        set { TheAnimator.SetBool("Treadmill", value); }
    }

    /// <summary>
    /// FidgeACAnimatorParams has its own Fridge bool. Each instance writes only to the Animator it
    /// holds.
    /// </summary>
    public bool Fridge
    {
        get { return TheAnimator.GetBool("Fridge"); }
        set { TheAnimator.SetBool("Fridge", value); }
    }

    public bool TurnOnSpot
    {
        get { return TheAnimator.GetBool("TurnOnSpot"); }
        set { TheAnimator.SetBool("TurnOnSpot", value); }
    }

    public void ResetEjectFloppy()
    {
        TheAnimator.ResetTrigger("EjectFloppy");
    }

    public void SetEjectFloppy()
    {
        TheAnimator.SetTrigger("EjectFloppy");
    }

    public void ResetPaperclip()
    {
        TheAnimator.ResetTrigger("Paperclip");
    }

    public void SetPaperclip()
    {
        TheAnimator.SetTrigger("Paperclip");
    }

    public void ResetShipDoor1()
    {
        TheAnimator.ResetTrigger("ShipDoor1");
    }

    public void SetShipDoor1()
    {
        TheAnimator.SetTrigger("ShipDoor1");
    }

    public void ResetShipDoor2()
    {
        TheAnimator.ResetTrigger("ShipDoor2");
    }

    public void SetShipDoor2()
    {
        TheAnimator.SetTrigger("ShipDoor2");
    }

    /// <summary>
    /// The TreadmillUp trigger is separate from the Treadmill bool, so raising the trigger does not
    /// set the bool.
    /// </summary>
    public void ResetTreadmillUp()
    {
        TheAnimator.ResetTrigger("TreadmillUp");
    }

    public void SetTreadmillUp()
    {
        TheAnimator.SetTrigger("TreadmillUp");
    }

    public void ResetFairyLiquid()
    {
        TheAnimator.ResetTrigger("FairyLiquid");
    }

    public void SetFairyLiquid()
    {
        TheAnimator.SetTrigger("FairyLiquid");
    }

    /// <summary>
    /// EngineeringLadderUp/Down, LadderAscend/Descend, UpperDeckLadderStart, LowerDeckLadderStart
    /// and OutsideLadderUp/Down are all different triggers. Raising one leaves each of the others
    /// pending or clear, as it was.
    /// </summary>
    public void ResetEngineeringLadderUp()
    {
        TheAnimator.ResetTrigger("EngineeringLadderUp");
    }

    public void SetEngineeringLadderUp()
    {
        TheAnimator.SetTrigger("EngineeringLadderUp");
    }

    public void ResetEngineeringLadderDown()
    {
        TheAnimator.ResetTrigger("EngineeringLadderDown");
    }

    public void SetEngineeringLadderDown()
    {
        TheAnimator.SetTrigger("EngineeringLadderDown");
    }

    public void ResetTrip()
    {
        TheAnimator.ResetTrigger("Trip");
    }

    public void SetTrip()
    {
        TheAnimator.SetTrigger("Trip");
    }

    public void ResetAirlockDoor()
    {
        TheAnimator.ResetTrigger("AirlockDoor");
    }

    public void SetAirlockDoor()
    {
        TheAnimator.SetTrigger("AirlockDoor");
    }

    /// <summary>
    /// Bike and Pedalling are independent parameters, so Pedalling can be written while Bike is
    /// false.
    /// </summary>
    public bool Bike
    {
        get { return TheAnimator.GetBool("Bike"); }
        set { TheAnimator.SetBool("Bike", value); }
    }

    public float Pedalling
    {
        get { return TheAnimator.GetFloat("Pedalling"); }
        set { TheAnimator.SetFloat("Pedalling", value); }
    }

    public void ResetOpenGate()
    {
        TheAnimator.ResetTrigger("OpenGate");
    }

    public void SetOpenGate()
    {
        TheAnimator.SetTrigger("OpenGate");
    }

    public void ResetPowerSwitch()
    {
        TheAnimator.ResetTrigger("PowerSwitch");
    }

    public void SetPowerSwitch()
    {
        TheAnimator.SetTrigger("PowerSwitch");
    }

    public void ResetCupboard()
    {
        TheAnimator.ResetTrigger("Cupboard");
    }

    public void SetCupboard()
    {
        TheAnimator.SetTrigger("Cupboard");
    }

    public void ResetToolbox()
    {
        TheAnimator.ResetTrigger("Toolbox");
    }

    public void SetToolbox()
    {
        TheAnimator.SetTrigger("Toolbox");
    }

    public void ResetGiveMotor()
    {
        TheAnimator.ResetTrigger("GiveMotor");
    }

    public void SetGiveMotor()
    {
        TheAnimator.SetTrigger("GiveMotor");
    }

    public void ResetGiveScrewdriver()
    {
        TheAnimator.ResetTrigger("GiveScrewdriver");
    }

    public void SetGiveScrewdriver()
    {
        TheAnimator.SetTrigger("GiveScrewdriver");
    }

    public void ResetUnscrewCupboard()
    {
        TheAnimator.ResetTrigger("UnscrewCupboard");
    }

    public void SetUnscrewCupboard()
    {
        TheAnimator.SetTrigger("UnscrewCupboard");
    }

    public void ResetTakeMotor()
    {
        TheAnimator.ResetTrigger("TakeMotor");
    }

    public void SetTakeMotor()
    {
        TheAnimator.SetTrigger("TakeMotor");
    }

    public void ResetUseMetalDetector()
    {
        TheAnimator.ResetTrigger("UseMetalDetector");
    }

    public void SetUseMetalDetector()
    {
        TheAnimator.SetTrigger("UseMetalDetector");
    }

    public void ResetTakeFrog()
    {
        TheAnimator.ResetTrigger("TakeFrog");
    }

    public void SetTakeFrog()
    {
        TheAnimator.SetTrigger("TakeFrog");
    }

    public void ResetTakePurse()
    {
        TheAnimator.ResetTrigger("TakePurse");
    }

    public void SetTakePurse()
    {
        TheAnimator.SetTrigger("TakePurse");
    }

    public void ResetAtlas()
    {
        TheAnimator.ResetTrigger("Atlas");
    }

    public void SetAtlas()
    {
        TheAnimator.SetTrigger("Atlas");
    }

    /// <summary>
    /// The ClawMachineOff trigger and the ClawMachine bool below are separate parameters. Raising
    /// the trigger leaves the bool at whatever value code last gave it.
    /// </summary>
    public void ResetClawMachineOff()
    {
        TheAnimator.ResetTrigger("ClawMachineOff");
    }

    public void SetClawMachineOff()
    {
        TheAnimator.SetTrigger("ClawMachineOff");
    }

    public bool ClawMachine
    {
        get { return TheAnimator.GetBool("ClawMachine"); }
        set { TheAnimator.SetBool("ClawMachine", value); }
    }

    public void ResetLockedDoor()
    {
        TheAnimator.ResetTrigger("LockedDoor");
    }

    public void SetLockedDoor()
    {
        TheAnimator.SetTrigger("LockedDoor");
    }

    public void ResetOpenCrate()
    {
        TheAnimator.ResetTrigger("OpenCrate");
    }

    public void SetOpenCrate()
    {
        TheAnimator.SetTrigger("OpenCrate");
    }

    public void ResetOpenCupboardEmpty()
    {
        TheAnimator.ResetTrigger("OpenCupboardEmpty");
    }

    public void SetOpenCupboardEmpty()
    {
        TheAnimator.SetTrigger("OpenCupboardEmpty");
    }

    public void ResetUseTrowel()
    {
        TheAnimator.ResetTrigger("UseTrowel");
    }

    public void SetUseTrowel()
    {
        TheAnimator.SetTrigger("UseTrowel");
    }

    public void ResetUsePurse()
    {
        TheAnimator.ResetTrigger("UsePurse");
    }

    public void SetUsePurse()
    {
        TheAnimator.SetTrigger("UsePurse");
    }

    /// <summary>
    /// ShipExit, ShipEnter, ExitShip and EnterShip are four distinct trigger names, so SetShipExit
    /// does not raise ExitShip.
    /// </summary>
    public void ResetShipExit()
    {
        TheAnimator.ResetTrigger("ShipExit");
    }

    public void SetShipExit()
    {
        TheAnimator.SetTrigger("ShipExit");
    }

    public void ResetShipEnter()
    {
        TheAnimator.ResetTrigger("ShipEnter");
    }

    public void SetShipEnter()
    {
        TheAnimator.SetTrigger("ShipEnter");
    }

    public void ResetExitShip()
    {
        TheAnimator.ResetTrigger("ExitShip");
    }

    public void SetExitShip()
    {
        TheAnimator.SetTrigger("ExitShip");
    }

    public void ResetEnterShip()
    {
        TheAnimator.ResetTrigger("EnterShip");
    }

    public void SetEnterShip()
    {
        TheAnimator.SetTrigger("EnterShip");
    }

    public void ResetUpperDeckLadderStart()
    {
        TheAnimator.ResetTrigger("UpperDeckLadderStart");
    }

    public void SetUpperDeckLadderStart()
    {
        TheAnimator.SetTrigger("UpperDeckLadderStart");
    }

    public void ResetLowerDeckLadderStart()
    {
        TheAnimator.ResetTrigger("LowerDeckLadderStart");
    }

    public void SetLowerDeckLadderStart()
    {
        TheAnimator.SetTrigger("LowerDeckLadderStart");
    }

    public void ResetOutsideLadderDown()
    {
        TheAnimator.ResetTrigger("OutsideLadderDown");
    }

    public void SetOutsideLadderDown()
    {
        TheAnimator.SetTrigger("OutsideLadderDown");
    }

    public void ResetOutsideLadderUp()
    {
        TheAnimator.ResetTrigger("OutsideLadderUp");
    }

    public void SetOutsideLadderUp()
    {
        TheAnimator.SetTrigger("OutsideLadderUp");
    }

    /// <summary>
    /// Fatigue is an unclamped float, like the other floats in this class.
    /// </summary>
    public float Fatigue
    {
        get { return TheAnimator.GetFloat("Fatigue"); }
        set { TheAnimator.SetFloat("Fatigue", value); }
    }

    /// <summary>
    /// The value is read back from the Animator and not stored here, so a get returns whatever the
    /// Animator holds now.
    /// </summary>
    public bool WearingHelmet
    {
        get { return TheAnimator.GetBool("WearingHelmet"); }
        set { TheAnimator.SetBool("WearingHelmet", value); }
    }
}
