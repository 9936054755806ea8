/*
 * Declares thirty-two named animator states as public fields, each built from a dotted path string
 * and an integer, and returns them together from GetStateList. The field initializers run once per
 * instance. GetStateList builds a new list on each call and fills it in a fixed order that differs
 * from declaration order at the start.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class AntoineSurfaceACAnimatorSignals : ISignalsGroup
{

    /// <summary>
    /// Top-level states sit directly under "Base Layer" and take the BaseLayer_ prefix. Deeper
    /// states are named after the last two segments of their path.
    /// </summary>
    public SignalStateMachineState BaseLayer_TurnBlendTree = new SignalStateMachineState("Base Layer.Turn Blend Tree", 1612501361);

    public SignalStateMachineState BaseLayer_Recline = new SignalStateMachineState("Base Layer.recline", 2142684518);

    public SignalStateMachineState BaseLayer_Sip = new SignalStateMachineState("Base Layer.sip", -346069840);

    public SignalStateMachineState BaseLayer_Explosion = new SignalStateMachineState("Base Layer.explosion", -1944083721);

    /// <summary>
    /// The Movement group is one level below Base Layer, so its paths have three segments. Waiting
    /// Idles and step sit one level deeper, giving four segments, as in "Base
    /// Layer.Movement.step.longstep".
    /// </summary>
    public SignalStateMachineState Movement_WalkingOg = new SignalStateMachineState("Base Layer.Movement.walkingOG", -169810078);

    public SignalStateMachineState Movement_Walking = new SignalStateMachineState("Base Layer.Movement.walking", -1815717789);

    public SignalStateMachineState Movement_Start = new SignalStateMachineState("Base Layer.Movement.start", 437339848);

    public SignalStateMachineState Movement_Turn = new SignalStateMachineState("Base Layer.Movement.turn", 755206677);

    /// <summary>
    /// The four idle states differ only by their trailing digit. A fifth idle state would need a
    /// new field with its own path and integer, plus a matching Add in GetStateList; without that
    /// Add it is never listed.
    /// </summary>
    public SignalStateMachineState WaitingIdles_Idle1 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle1", -1673111008);

    public SignalStateMachineState WaitingIdles_Idle2 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle2", 89066394);

    public SignalStateMachineState WaitingIdles_Idle3 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle3", 1917336332);

    public SignalStateMachineState WaitingIdles_Idle4 = new SignalStateMachineState("Base Layer.Movement.Waiting Idles.Idle4", -332616017);

    public SignalStateMachineState Step_Longstep = new SignalStateMachineState("Base Layer.Movement.step.longstep", -610559923);

    public SignalStateMachineState Step_Midstep = new SignalStateMachineState("Base Layer.Movement.step.midstep", -241890622);

    public SignalStateMachineState Step_Shortstep = new SignalStateMachineState("Base Layer.Movement.step.shortstep", 63434715);

    /// <summary>
    /// Path segments keep their exact casing and spacing, as in "Talking Idles" and "monkey_2_01".
    /// The field name drops the space and underscores, so the string is what has to match, not the
    /// identifier.
    /// </summary>
    public SignalStateMachineState TalkingIdles_Monkey201 = new SignalStateMachineState("Base Layer.Talking Idles.monkey_2_01", -812803834);

    public SignalStateMachineState TalkingIdles_Monkey211 = new SignalStateMachineState("Base Layer.Talking Idles.monkey_2_11", -694769593);

    public SignalStateMachineState TalkingIdles_Distracted = new SignalStateMachineState("Base Layer.Talking Idles.distracted", 138896931);

    public SignalStateMachineState TalkingIdles_DistractedEnd = new SignalStateMachineState("Base Layer.Talking Idles.distracted_end", 44682489);

    public SignalStateMachineState TalkingIdles_StandAim = new SignalStateMachineState("Base Layer.Talking Idles.StandAim", 1865571009);

    public SignalStateMachineState TalkingIdles_LastLaugh = new SignalStateMachineState("Base Layer.Talking Idles.LastLaugh", -702963445);

    public SignalStateMachineState Inventory_Use1 = new SignalStateMachineState("Base Layer.Inventory.use1", 1425988100);

    public SignalStateMachineState Inventory_Grab = new SignalStateMachineState("Base Layer.Inventory.grab", 958589549);

    /// <summary>
    /// The group segments here are lower case ("shoot", "exit") while the suffixes use camel case,
    /// such as "shootEnd". Changing the case of either one changes the path string.
    /// </summary>
    public SignalStateMachineState Shoot_Shoot = new SignalStateMachineState("Base Layer.shoot.shoot", 1751573120);

    public SignalStateMachineState Shoot_ShootEnd = new SignalStateMachineState("Base Layer.shoot.shootEnd", 287128506);

    public SignalStateMachineState Shoot_ShootTalk = new SignalStateMachineState("Base Layer.shoot.shootTalk", 149417275);

    public SignalStateMachineState Shoot_ShootCheese = new SignalStateMachineState("Base Layer.shoot.shootCheese", -28317995);

    public SignalStateMachineState Shoot_ShootRock = new SignalStateMachineState("Base Layer.shoot.shootRock", -1601535198);

    public SignalStateMachineState Shoot_Disinterested = new SignalStateMachineState("Base Layer.shoot.disinterested", -1987091827);

    public SignalStateMachineState Exit_Exit = new SignalStateMachineState("Base Layer.exit.exit", 937497885);

    public SignalStateMachineState Exit_Aim = new SignalStateMachineState("Base Layer.exit.aim", 1710871148);

    public SignalStateMachineState Exit_AimIdle = new SignalStateMachineState("Base Layer.exit.aimIdle", 2068675821);

    /// <summary>
    /// Builds a new list on each call, so a caller can add to or clear it without touching this
    /// group's fields. The fields are public and not readonly, so reassigning one beforehand
    /// changes what later calls return.
    /// </summary>
    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        // Movement_Start is declared seventh but added first. As a result, TurnBlendTree through
        // Walking each sit one index later than their declaration position. From Turn onward, the
        // list matches declaration order again.
        stateMachineStates.Add(Movement_Start);
        stateMachineStates.Add(BaseLayer_TurnBlendTree);
        stateMachineStates.Add(BaseLayer_Recline);
        stateMachineStates.Add(BaseLayer_Sip);
        stateMachineStates.Add(BaseLayer_Explosion);
        stateMachineStates.Add(Movement_WalkingOg);
        stateMachineStates.Add(Movement_Walking);
        stateMachineStates.Add(Movement_Turn);
        stateMachineStates.Add(WaitingIdles_Idle1);
        stateMachineStates.Add(WaitingIdles_Idle2);
        stateMachineStates.Add(WaitingIdles_Idle3);
        stateMachineStates.Add(WaitingIdles_Idle4);
        stateMachineStates.Add(Step_Longstep);
        stateMachineStates.Add(Step_Midstep);
        stateMachineStates.Add(Step_Shortstep);
        stateMachineStates.Add(TalkingIdles_Monkey201);
        stateMachineStates.Add(TalkingIdles_Monkey211);
        stateMachineStates.Add(TalkingIdles_Distracted);
        stateMachineStates.Add(TalkingIdles_DistractedEnd);
        stateMachineStates.Add(TalkingIdles_StandAim);
        stateMachineStates.Add(TalkingIdles_LastLaugh);
        stateMachineStates.Add(Inventory_Use1);
        stateMachineStates.Add(Inventory_Grab);
        stateMachineStates.Add(Shoot_Shoot);
        stateMachineStates.Add(Shoot_ShootEnd);
        stateMachineStates.Add(Shoot_ShootTalk);
        stateMachineStates.Add(Shoot_ShootCheese);
        stateMachineStates.Add(Shoot_ShootRock);
        stateMachineStates.Add(Shoot_Disinterested);
        stateMachineStates.Add(Exit_Exit);
        stateMachineStates.Add(Exit_Aim);
        stateMachineStates.Add(Exit_AimIdle);
        return stateMachineStates;
    }
}
