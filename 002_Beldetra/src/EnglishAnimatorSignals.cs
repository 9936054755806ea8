/*
 * Lists the states of a Unity animator as named fields, each pairing a dotted state path with an
 * integer key, and returns them together as one list. Every field is a public instance field set
 * in its own initializer, so all values exist as soon as an EnglishAnimatorSignals is constructed
 * and no setup call is needed first. GetStateList gathers the 180 fields into a new List in a
 * fixed order, and it is the only member here that exposes them as a group. Callers can also reach
 * a single state through its field name. For a state to be found both ways, it needs a field and
 * an Add call in GetStateList.
 */
using System.Collections.Generic;
using Calratec.Signals;

using UnityEngine;

/// <summary>
/// NOTE: THIS CLASS WAS AUTO ALLOCATED AND WILL BE OVERWRITEN BY THE 
///       SIGNALS TOOL
/// </summary>
public class EnglishAnimatorSignals : ISignalsGroup
{
	/// <summary>
	/// Every path starts with the layer name "Base Layer" and continues through dot-separated
	/// segments to the state name, in Unity's full-path form. This entry has only two segments, so
	/// the state sits directly on the layer. Its field name is built from those two segments with
	/// the spaces removed and an underscore between them, giving BaseLayer_TurnBlendTree.
	/// </summary>
	public SignalStateMachineState BaseLayer_TurnBlendTree = new SignalStateMachineState
	( "Base Layer.Turn Blend Tree", //signal.name ( Unity binding )
	 1612501361 );//key
	/// <summary>
	/// Each field name is built from the last two path segments with their first letters
	/// capitalised. So "Base Layer.Movement.walking" becomes Movement_Walking, while the string
	/// keeps Unity's lowercase "walking". The string is the exact text, spaces and case included,
	/// and it cannot be rebuilt from the field name. The key is a literal passed to the constructor
	/// unchanged. Nothing in this class checks it against the path, so editing one without the
	/// other leaves the pair out of step.
	/// </summary>
	public SignalStateMachineState Movement_Walking = new SignalStateMachineState
	( "Base Layer.Movement.walking", //signal.name ( Unity binding )
	 -1815717789 );//key
	/// <summary>
	/// WalkingOnSpot shares the "Base Layer.Movement" parent with walking, but it is a separate
	/// state with its own key.
	/// </summary>
	public SignalStateMachineState Movement_WalkingOnSpot = new SignalStateMachineState
	( "Base Layer.Movement.WalkingOnSpot", //signal.name ( Unity binding )
	 -930816225 );//key
	/// <summary>
	/// The four WaitingIdles states sit one level deeper, under "Base Layer.Movement.Waiting
	/// Idles". Their field names show only "WaitingIdles" and the state name, so the Movement
	/// parent is visible only in the string. The space in "Waiting Idles" is dropped in the field
	/// name and kept in the path.
	/// </summary>
	public SignalStateMachineState WaitingIdles_Idle1 = new SignalStateMachineState
	( "Base Layer.Movement.Waiting Idles.Idle1", //signal.name ( Unity binding )
	 -1673111008 );//key
	public SignalStateMachineState WaitingIdles_Idle2 = new SignalStateMachineState
	( "Base Layer.Movement.Waiting Idles.Idle2", //signal.name ( Unity binding )
	 89066394 );//key
	public SignalStateMachineState WaitingIdles_Idle3 = new SignalStateMachineState
	( "Base Layer.Movement.Waiting Idles.Idle3", //signal.name ( Unity binding )
	 1917336332 );//key
	public SignalStateMachineState WaitingIdles_Idle4 = new SignalStateMachineState
	( "Base Layer.Movement.Waiting Idles.Idle4", //signal.name ( Unity binding )
	 -332616017 );//key
	/// <summary>
	/// Step states sit under "Movement.step". The lowercase segment "step" and state names such as
	/// "longstep" are capitalised to Step_Longstep in the field name but stay lowercase in the path
	/// string.
	/// </summary>
	public SignalStateMachineState Step_Longstep = new SignalStateMachineState
	( "Base Layer.Movement.step.longstep", //signal.name ( Unity binding )
	 -610559923 );//key
	public SignalStateMachineState Step_Midstep = new SignalStateMachineState
	( "Base Layer.Movement.step.midstep", //signal.name ( Unity binding )
	 -241890622 );//key
	public SignalStateMachineState Step_Shortstep = new SignalStateMachineState
	( "Base Layer.Movement.step.shortstep", //signal.name ( Unity binding )
	 63434715 );//key
	/// <summary>
	/// The fields from here to SpecialCases_HandControllerNoBatteriesIdle all share the "Base
	/// Layer.Cockpit Sit" prefix. There are 24 of them: four directly under it, nine in three
	/// nested talking groups, and eleven under SpecialCases.
	/// </summary>
	public SignalStateMachineState CockpitSit_SittingInChair = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SittingInChair", //signal.name ( Unity binding )
	 -138157006 );//key
	public SignalStateMachineState CockpitSit_SittingOutChair = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SittingOutChair", //signal.name ( Unity binding )
	 1927041250 );//key
	public SignalStateMachineState CockpitSit_SittingIdle = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SittingIdle", //signal.name ( Unity binding )
	 476974917 );//key
	public SignalStateMachineState CockpitSit_CockpitSpillTea = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.CockpitSpillTea", //signal.name ( Unity binding )
	 -611134150 );//key
	/// <summary>
	/// This path has five segments: "Base Layer.Cockpit Sit.Talking
	/// Sitting.Talking2.SittingTalking2End". Only "Talking2" and the state name reach the field
	/// name, so neither "Cockpit Sit" nor "Talking Sitting" appears in Talking2_SittingTalking2End.
	/// The three Talking2 fields are declared as End, main, Start. GetStateList keeps that order,
	/// so list position follows declaration order, not the Start and End wording in the names.
	/// </summary>
	public SignalStateMachineState Talking2_SittingTalking2End = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking2.SittingTalking2End", //signal.name ( Unity binding )
	 -1414580034 );//key
	public SignalStateMachineState Talking2_SittingTalking2 = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking2.SittingTalking2", //signal.name ( Unity binding )
	 -862351929 );//key
	public SignalStateMachineState Talking2_SittingTalking2Start = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking2.SittingTalking2Start", //signal.name ( Unity binding )
	 -1892467813 );//key
	/// <summary>
	/// Talking1 uses the state names SittingTalking, SittingTalkingStart and SittingTalkingEnd,
	/// without the digit that the Talking2 and Talking3 states carry. The state name alone does not
	/// tell which Talking group a state belongs to; the parent segment in the path does.
	/// </summary>
	public SignalStateMachineState Talking1_SittingTalking = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking1.SittingTalking", //signal.name ( Unity binding )
	 -1286039982 );//key
	public SignalStateMachineState Talking1_SittingTalkingStart = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking1.SittingTalkingStart", //signal.name ( Unity binding )
	 688380459 );//key
	public SignalStateMachineState Talking1_SittingTalkingEnd = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking1.SittingTalkingEnd", //signal.name ( Unity binding )
	 354581350 );//key
	/// <summary>
	/// Talking3 is declared Start, main, End, the third ordering used among the three sitting
	/// talking groups.
	/// </summary>
	public SignalStateMachineState Talking3_SittingTalking3Start = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking3.SittingTalking3Start", //signal.name ( Unity binding )
	 1397198078 );//key
	public SignalStateMachineState Talking3_SittingTalking3 = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking3.SittingTalking3", //signal.name ( Unity binding )
	 1010333202 );//key
	public SignalStateMachineState Talking3_SittingTalking3End = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.Talking Sitting.Talking3.SittingTalking3End", //signal.name ( Unity binding )
	 1987339421 );//key
	/// <summary>
	/// The path's "intro_1_1a" becomes SpecialCases_Intro11a: the underscores are removed and the
	/// first letter is capitalised. A search for the Unity state name will not find this field, but
	/// a search for the path string will.
	/// </summary>
	public SignalStateMachineState SpecialCases_Intro11a = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.intro_1_1a", //signal.name ( Unity binding )
	 1577993844 );//key
	/// <summary>
	/// The SpecialCases segment holds eleven states directly, from intro_1_1a to
	/// HandControllerNoBatteriesIdle. None of them is nested further.
	/// </summary>
	public SignalStateMachineState SpecialCases_HandMug = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandMug", //signal.name ( Unity binding )
	 1103389559 );//key
	public SignalStateMachineState SpecialCases_SittingSpillage = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.SittingSpillage", //signal.name ( Unity binding )
	 1073664453 );//key
	public SignalStateMachineState SpecialCases_Intro11b = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.intro_1_1b", //signal.name ( Unity binding )
	 -955836466 );//key
	public SignalStateMachineState SpecialCases_HandController = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandController", //signal.name ( Unity binding )
	 -293235848 );//key
	public SignalStateMachineState SpecialCases_HandFloppy = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandFloppy", //signal.name ( Unity binding )
	 -323851094 );//key
	public SignalStateMachineState SpecialCases_WakeupAled = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.WakeupAled", //signal.name ( Unity binding )
	 -232999861 );//key
	/// <summary>
	/// The same underscore rule as Intro11a applies here: "wakeup_2" in the path becomes Wakeup2 in
	/// the field name.
	/// </summary>
	public SignalStateMachineState SpecialCases_Wakeup2 = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.wakeup_2", //signal.name ( Unity binding )
	 -1048655491 );//key
	/// <summary>
	/// HandControllerNoBatteries, HandControllerNoBatteriesEnd and HandControllerNoBatteriesIdle
	/// share one stem and differ only by suffix. Each is a separate state with its own path and
	/// key, so renaming the stem means updating all three strings.
	/// </summary>
	public SignalStateMachineState SpecialCases_HandControllerNoBatteries = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteries", //signal.name ( Unity binding )
	 2036711773 );//key
	public SignalStateMachineState SpecialCases_HandControllerNoBatteriesEnd = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteriesEnd", //signal.name ( Unity binding )
	 -1276331245 );//key
	public SignalStateMachineState SpecialCases_HandControllerNoBatteriesIdle = new SignalStateMachineState
	( "Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteriesIdle", //signal.name ( Unity binding )
	 -464558247 );//key
	/// <summary>
	/// The "Open Door" segment has a space in the path but none in the OpenDoor_ prefix. The 14
	/// states from Door to ExitShip sit directly under it with no further nesting, so each field
	/// name reflects the whole path below the layer.
	/// </summary>
	public SignalStateMachineState OpenDoor_Door = new SignalStateMachineState
	( "Base Layer.Open Door.Door", //signal.name ( Unity binding )
	 812074220 );//key
	public SignalStateMachineState OpenDoor_WalkLeft = new SignalStateMachineState
	( "Base Layer.Open Door.walkLeft", //signal.name ( Unity binding )
	 -1928071528 );//key
	public SignalStateMachineState OpenDoor_WalkTurnRight = new SignalStateMachineState
	( "Base Layer.Open Door.walkTurnRight", //signal.name ( Unity binding )
	 -45953801 );//key
	public SignalStateMachineState OpenDoor_DoorTutorial = new SignalStateMachineState
	( "Base Layer.Open Door.DoorTutorial", //signal.name ( Unity binding )
	 -269059169 );//key
	public SignalStateMachineState OpenDoor_WalkLeftTutorial = new SignalStateMachineState
	( "Base Layer.Open Door.walkLeftTutorial", //signal.name ( Unity binding )
	 149043470 );//key
	/// <summary>
	/// The state name "idleTalking2StartZero" appears twice in this class: here under "Open Door",
	/// and again under "Talking Idles.idleTalking2". The two are distinct states with different
	/// paths and different keys. Only the OpenDoor_ and IdleTalking2_ prefixes keep the field names
	/// apart, so the final path segment alone is not unique within this class.
	/// </summary>
	public SignalStateMachineState OpenDoor_IdleTalking2StartZero = new SignalStateMachineState
	( "Base Layer.Open Door.idleTalking2StartZero", //signal.name ( Unity binding )
	 1701363308 );//key
	public SignalStateMachineState OpenDoor_HoldIdle = new SignalStateMachineState
	( "Base Layer.Open Door.HoldIdle", //signal.name ( Unity binding )
	 -1512961608 );//key
	public SignalStateMachineState OpenDoor_ReturnControl = new SignalStateMachineState
	( "Base Layer.Open Door.ReturnControl", //signal.name ( Unity binding )
	 -396917405 );//key
	public SignalStateMachineState OpenDoor_ShipDoor1 = new SignalStateMachineState
	( "Base Layer.Open Door.ShipDoor1", //signal.name ( Unity binding )
	 -2135374368 );//key
	public SignalStateMachineState OpenDoor_ShipDoor2 = new SignalStateMachineState
	( "Base Layer.Open Door.ShipDoor2", //signal.name ( Unity binding )
	 431068250 );//key
	public SignalStateMachineState OpenDoor_AirlockDoor = new SignalStateMachineState
	( "Base Layer.Open Door.AirlockDoor", //signal.name ( Unity binding )
	 1216639242 );//key
	public SignalStateMachineState OpenDoor_LockedDoor = new SignalStateMachineState
	( "Base Layer.Open Door.LockedDoor", //signal.name ( Unity binding )
	 1988839732 );//key
	/// <summary>
	/// EnterShip and ExitShip here are different states from Outside_ShipEnter and Outside_ShipExit
	/// further down. Those reverse the word order and sit under "Outside"; each of the four has its
	/// own path and key.
	/// </summary>
	public SignalStateMachineState OpenDoor_EnterShip = new SignalStateMachineState
	( "Base Layer.Open Door.EnterShip", //signal.name ( Unity binding )
	 -182370404 );//key
	public SignalStateMachineState OpenDoor_ExitShip = new SignalStateMachineState
	( "Base Layer.Open Door.ExitShip", //signal.name ( Unity binding )
	 -1969756631 );//key
	/// <summary>
	/// The "Talking Idles" segment holds four states directly, plus four nested groups,
	/// idleTalking1 to idleTalking4. The nested groups take their field prefixes from those child
	/// segments (IdleTalking2_ and so on), so the "Talking Idles" parent appears only in the path
	/// strings.
	/// </summary>
	public SignalStateMachineState TalkingIdles_IdleTalking0 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking0", //signal.name ( Unity binding )
	 73353215 );//key
	public SignalStateMachineState TalkingIdles_HandsUp = new SignalStateMachineState
	( "Base Layer.Talking Idles.HandsUp", //signal.name ( Unity binding )
	 96777812 );//key
	public SignalStateMachineState TalkingIdles_HandsUpIdle = new SignalStateMachineState
	( "Base Layer.Talking Idles.HandsUpIdle", //signal.name ( Unity binding )
	 643229369 );//key
	public SignalStateMachineState TalkingIdles_HandsUpRun = new SignalStateMachineState
	( "Base Layer.Talking Idles.HandsUpRun", //signal.name ( Unity binding )
	 756575198 );//key
	/// <summary>
	/// idleTalking2 holds six states: Start, main, End, StartZero, EndZero and Start3. The path
	/// keeps the lowercase leading "i", and the field prefix capitalises it.
	/// </summary>
	public SignalStateMachineState IdleTalking2_IdleTalking2Start = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2Start", //signal.name ( Unity binding )
	 614474595 );//key
	public SignalStateMachineState IdleTalking2_IdleTalking2 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2", //signal.name ( Unity binding )
	 1066847310 );//key
	public SignalStateMachineState IdleTalking2_IdleTalking2End = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2End", //signal.name ( Unity binding )
	 1016494999 );//key
	public SignalStateMachineState IdleTalking2_IdleTalking2StartZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2StartZero", //signal.name ( Unity binding )
	 -1972328768 );//key
	public SignalStateMachineState IdleTalking2_IdleTalking2EndZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2EndZero", //signal.name ( Unity binding )
	 2074824987 );//key
	public SignalStateMachineState IdleTalking2_IdleTalking2Start3 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking2.idleTalking2Start3", //signal.name ( Unity binding )
	 -1186128294 );//key
	/// <summary>
	/// idleTalking3 has five states, declared as main, End, Start and then the two Zero variants.
	/// GetStateList adds them in that same order.
	/// </summary>
	public SignalStateMachineState IdleTalking3_IdleTalking3 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking3.idleTalking3", //signal.name ( Unity binding )
	 -711058002 );//key
	public SignalStateMachineState IdleTalking3_IdleTalking3End = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking3.idleTalking3End", //signal.name ( Unity binding )
	 59561905 );//key
	public SignalStateMachineState IdleTalking3_IdleTalking3Start = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking3.idleTalking3Start", //signal.name ( Unity binding )
	 941519006 );//key
	public SignalStateMachineState IdleTalking3_IdleTalking3StartZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking3.idleTalking3StartZero", //signal.name ( Unity binding )
	 -20895958 );//key
	public SignalStateMachineState IdleTalking3_IdleTalking3EndZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking3.idleTalking3EndZero", //signal.name ( Unity binding )
	 685494811 );//key
	/// <summary>
	/// idleTalking4 has the same five state names as idleTalking3 (Start, main, End, StartZero,
	/// EndZero), but it is declared with Start first.
	/// </summary>
	public SignalStateMachineState IdleTalking4_IdleTalking4Start = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking4.idleTalking4Start", //signal.name ( Unity binding )
	 1864747885 );//key
	public SignalStateMachineState IdleTalking4_IdleTalking4 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking4.idleTalking4", //signal.name ( Unity binding )
	 775365325 );//key
	public SignalStateMachineState IdleTalking4_IdleTalking4End = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking4.idleTalking4End", //signal.name ( Unity binding )
	 -1094085821 );//key
	public SignalStateMachineState IdleTalking4_IdleTalking4StartZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking4.idleTalking4StartZero", //signal.name ( Unity binding )
	 1789175037 );//key
	public SignalStateMachineState IdleTalking4_IdleTalking4EndZero = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking4.idleTalking4EndZero", //signal.name ( Unity binding )
	 1274633562 );//key
	/// <summary>
	/// idleTalking1 has no Zero variants. Besides its End, Start and main states, it holds a fourth
	/// state, Aurevoir, under the same path segment.
	/// </summary>
	public SignalStateMachineState IdleTalking1_IdleTalking1End = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking1.idleTalking1End", //signal.name ( Unity binding )
	 2109313021 );//key
	public SignalStateMachineState IdleTalking1_IdleTalking1Start = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking1.idleTalking1Start", //signal.name ( Unity binding )
	 23254884 );//key
	public SignalStateMachineState IdleTalking1_IdleTalking1 = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking1.idleTalking1", //signal.name ( Unity binding )
	 -620840913 );//key
	public SignalStateMachineState IdleTalking1_Aurevoir = new SignalStateMachineState
	( "Base Layer.Talking Idles.idleTalking1.Aurevoir", //signal.name ( Unity binding )
	 743956733 );//key
	/// <summary>
	/// "Interaction Gags" is the largest flat group: 35 states directly under it, from Scope to
	/// Catbox, with no nested segments. Its field prefix drops the space to become
	/// InteractionGags_.
	/// </summary>
	public SignalStateMachineState InteractionGags_Scope = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Scope", //signal.name ( Unity binding )
	 211952441 );//key
	public SignalStateMachineState InteractionGags_Vacuum = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Vacuum", //signal.name ( Unity binding )
	 -1831176814 );//key
	public SignalStateMachineState InteractionGags_Traytable = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Traytable", //signal.name ( Unity binding )
	 -1049430975 );//key
	/// <summary>
	/// The path's lowercase "gertea" is capitalised to Gertea in the field name, as with other
	/// lowercase state names in this class.
	/// </summary>
	public SignalStateMachineState InteractionGags_Gertea = new SignalStateMachineState
	( "Base Layer.Interaction Gags.gertea", //signal.name ( Unity binding )
	 40829933 );//key
	/// <summary>
	/// NoVacuum and Vacuum are two separate states, each with its own path and key, even though one
	/// name contains the other.
	/// </summary>
	public SignalStateMachineState InteractionGags_NoVacuum = new SignalStateMachineState
	( "Base Layer.Interaction Gags.NoVacuum", //signal.name ( Unity binding )
	 444297548 );//key
	public SignalStateMachineState InteractionGags_Toaster = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Toaster", //signal.name ( Unity binding )
	 1237273434 );//key
	/// <summary>
	/// idleSleeping and WakeUp are listed here under "Interaction Gags". They are separate from
	/// SpecialCases_WakeupAled and SpecialCases_Wakeup2 under "Cockpit Sit"; similar names do not
	/// mean shared paths or keys.
	/// </summary>
	public SignalStateMachineState InteractionGags_IdleSleeping = new SignalStateMachineState
	( "Base Layer.Interaction Gags.idleSleeping", //signal.name ( Unity binding )
	 -1189759828 );//key
	public SignalStateMachineState InteractionGags_WakeUp = new SignalStateMachineState
	( "Base Layer.Interaction Gags.WakeUp", //signal.name ( Unity binding )
	 1989567955 );//key
	public SignalStateMachineState InteractionGags_Computer = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Computer", //signal.name ( Unity binding )
	 20533265 );//key
	public SignalStateMachineState InteractionGags_FloppyDrive = new SignalStateMachineState
	( "Base Layer.Interaction Gags.FloppyDrive", //signal.name ( Unity binding )
	 -1573815542 );//key
	public SignalStateMachineState InteractionGags_Paperclip = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Paperclip", //signal.name ( Unity binding )
	 -462764400 );//key
	public SignalStateMachineState InteractionGags_FairyLiquid = new SignalStateMachineState
	( "Base Layer.Interaction Gags.FairyLiquid", //signal.name ( Unity binding )
	 593132999 );//key
	public SignalStateMachineState InteractionGags_OpenGate = new SignalStateMachineState
	( "Base Layer.Interaction Gags.OpenGate", //signal.name ( Unity binding )
	 1682371985 );//key
	public SignalStateMachineState InteractionGags_PowerSwitch = new SignalStateMachineState
	( "Base Layer.Interaction Gags.PowerSwitch", //signal.name ( Unity binding )
	 567123612 );//key
	public SignalStateMachineState InteractionGags_Trip = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Trip", //signal.name ( Unity binding )
	 -851761168 );//key
	public SignalStateMachineState InteractionGags_Cupboard = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Cupboard", //signal.name ( Unity binding )
	 -1277058671 );//key
	public SignalStateMachineState InteractionGags_Toolbox = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Toolbox", //signal.name ( Unity binding )
	 -60527452 );//key
	public SignalStateMachineState InteractionGags_GiveMotor = new SignalStateMachineState
	( "Base Layer.Interaction Gags.GiveMotor", //signal.name ( Unity binding )
	 1597530922 );//key
	public SignalStateMachineState InteractionGags_GiveScrewdriver = new SignalStateMachineState
	( "Base Layer.Interaction Gags.GiveScrewdriver", //signal.name ( Unity binding )
	 1843571569 );//key
	public SignalStateMachineState InteractionGags_UnscrewCupboard = new SignalStateMachineState
	( "Base Layer.Interaction Gags.UnscrewCupboard", //signal.name ( Unity binding )
	 -1959384422 );//key
	public SignalStateMachineState InteractionGags_TakeMotor = new SignalStateMachineState
	( "Base Layer.Interaction Gags.TakeMotor", //signal.name ( Unity binding )
	 530184997 );//key
	public SignalStateMachineState InteractionGags_UseMetalDetector = new SignalStateMachineState
	( "Base Layer.Interaction Gags.UseMetalDetector", //signal.name ( Unity binding )
	 -585975349 );//key
	public SignalStateMachineState InteractionGags_TakeFrog = new SignalStateMachineState
	( "Base Layer.Interaction Gags.TakeFrog", //signal.name ( Unity binding )
	 671141645 );//key
	public SignalStateMachineState InteractionGags_TakePurse = new SignalStateMachineState
	( "Base Layer.Interaction Gags.TakePurse", //signal.name ( Unity binding )
	 -647709755 );//key
	public SignalStateMachineState InteractionGags_Atlas = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Atlas", //signal.name ( Unity binding )
	 2114429157 );//key
	public SignalStateMachineState InteractionGags_GetUp = new SignalStateMachineState
	( "Base Layer.Interaction Gags.GetUp", //signal.name ( Unity binding )
	 703870266 );//key
	public SignalStateMachineState InteractionGags_OpenCrate = new SignalStateMachineState
	( "Base Layer.Interaction Gags.OpenCrate", //signal.name ( Unity binding )
	 -1766948025 );//key
	public SignalStateMachineState InteractionGags_Binoculars = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Binoculars", //signal.name ( Unity binding )
	 -1524090571 );//key
	public SignalStateMachineState InteractionGags_OpenCupboardEmpty = new SignalStateMachineState
	( "Base Layer.Interaction Gags.OpenCupboardEmpty", //signal.name ( Unity binding )
	 -1117976865 );//key
	public SignalStateMachineState InteractionGags_UseTrowel = new SignalStateMachineState
	( "Base Layer.Interaction Gags.UseTrowel", //signal.name ( Unity binding )
	 -2001587582 );//key
	/// <summary>
	/// InteractionGags_SpillMug, SofaSit_SofaSpillMug and CockpitSit_CockpitSpillTea are three
	/// separate states in three different parent segments, each with its own key.
	/// </summary>
	public SignalStateMachineState InteractionGags_SpillMug = new SignalStateMachineState
	( "Base Layer.Interaction Gags.SpillMug", //signal.name ( Unity binding )
	 -215907016 );//key
	public SignalStateMachineState InteractionGags_Compressor = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Compressor", //signal.name ( Unity binding )
	 288418468 );//key
	public SignalStateMachineState InteractionGags_UseGloveAirCompressor = new SignalStateMachineState
	( "Base Layer.Interaction Gags.UseGloveAirCompressor", //signal.name ( Unity binding )
	 693628068 );//key
	public SignalStateMachineState InteractionGags_TubemanTurn = new SignalStateMachineState
	( "Base Layer.Interaction Gags.TubemanTurn", //signal.name ( Unity binding )
	 1260554269 );//key
	public SignalStateMachineState InteractionGags_Catbox = new SignalStateMachineState
	( "Base Layer.Interaction Gags.Catbox", //signal.name ( Unity binding )
	 -929684903 );//key
	/// <summary>
	/// "use1" and "grab" are lowercase in the path and capitalised in the field names
	/// Inventory_Use1 and Inventory_Grab. GrabFrog and GrabCheese keep the casing the path already
	/// has.
	/// </summary>
	public SignalStateMachineState Inventory_Use1 = new SignalStateMachineState
	( "Base Layer.Inventory.use1", //signal.name ( Unity binding )
	 1425988100 );//key
	public SignalStateMachineState Inventory_Grab = new SignalStateMachineState
	( "Base Layer.Inventory.grab", //signal.name ( Unity binding )
	 958589549 );//key
	public SignalStateMachineState Inventory_GrabFrog = new SignalStateMachineState
	( "Base Layer.Inventory.GrabFrog", //signal.name ( Unity binding )
	 -1794821754 );//key
	public SignalStateMachineState Inventory_GrabCheese = new SignalStateMachineState
	( "Base Layer.Inventory.GrabCheese", //signal.name ( Unity binding )
	 1387277685 );//key
	/// <summary>
	/// The Ladder segment holds 11 states directly, from LadderAscend to ExitLadderWalk, with no
	/// nested groups.
	/// </summary>
	public SignalStateMachineState Ladder_LadderAscend = new SignalStateMachineState
	( "Base Layer.Ladder.LadderAscend", //signal.name ( Unity binding )
	 1489396870 );//key
	public SignalStateMachineState Ladder_LadderDescend = new SignalStateMachineState
	( "Base Layer.Ladder.LadderDescend", //signal.name ( Unity binding )
	 -1462195287 );//key
	public SignalStateMachineState Ladder_HatchOpen = new SignalStateMachineState
	( "Base Layer.Ladder.HatchOpen", //signal.name ( Unity binding )
	 -2105839619 );//key
	public SignalStateMachineState Ladder_HatchStuck = new SignalStateMachineState
	( "Base Layer.Ladder.HatchStuck", //signal.name ( Unity binding )
	 1209438842 );//key
	public SignalStateMachineState Ladder_EngineeringLadderDown = new SignalStateMachineState
	( "Base Layer.Ladder.EngineeringLadderDown", //signal.name ( Unity binding )
	 95885686 );//key
	public SignalStateMachineState Ladder_EngineeringLadderUp = new SignalStateMachineState
	( "Base Layer.Ladder.EngineeringLadderUp", //signal.name ( Unity binding )
	 1208737411 );//key
	/// <summary>
	/// LadderAscendCut and LadderDescendCut are separate states from LadderAscend and
	/// LadderDescend, each with its own path and key.
	/// </summary>
	public SignalStateMachineState Ladder_LadderAscendCut = new SignalStateMachineState
	( "Base Layer.Ladder.LadderAscendCut", //signal.name ( Unity binding )
	 512982097 );//key
	public SignalStateMachineState Ladder_LadderDescendCut = new SignalStateMachineState
	( "Base Layer.Ladder.LadderDescendCut", //signal.name ( Unity binding )
	 -1678799970 );//key
	public SignalStateMachineState Ladder_OutsideLadderDown = new SignalStateMachineState
	( "Base Layer.Ladder.OutsideLadderDown", //signal.name ( Unity binding )
	 -925307671 );//key
	public SignalStateMachineState Ladder_OutsideLadderUp = new SignalStateMachineState
	( "Base Layer.Ladder.OutsideLadderUp", //signal.name ( Unity binding )
	 111289524 );//key
	public SignalStateMachineState Ladder_ExitLadderWalk = new SignalStateMachineState
	( "Base Layer.Ladder.ExitLadderWalk", //signal.name ( Unity binding )
	 1660002058 );//key
	/// <summary>
	/// Under "Sofa Sit", the state named SofaSit repeats its parent's words, so the field becomes
	/// SofaSit_SofaSit. The doubled name is simply what the two-segment naming rule produces.
	/// </summary>
	public SignalStateMachineState SofaSit_SofaSit = new SignalStateMachineState
	( "Base Layer.Sofa Sit.SofaSit", //signal.name ( Unity binding )
	 -1185818127 );//key
	public SignalStateMachineState SofaSit_SofaSitDown = new SignalStateMachineState
	( "Base Layer.Sofa Sit.SofaSitDown", //signal.name ( Unity binding )
	 290596677 );//key
	public SignalStateMachineState SofaSit_SofaSitUp = new SignalStateMachineState
	( "Base Layer.Sofa Sit.SofaSitUp", //signal.name ( Unity binding )
	 616089871 );//key
	public SignalStateMachineState SofaSit_SofaSpillMug = new SignalStateMachineState
	( "Base Layer.Sofa Sit.SofaSpillMug", //signal.name ( Unity binding )
	 699618529 );//key
	/// <summary>
	/// The seven Treadmill states all sit directly under the Treadmill segment, from TreadmillMount
	/// to TreadmillingExit.
	/// </summary>
	public SignalStateMachineState Treadmill_TreadmillMount = new SignalStateMachineState
	( "Base Layer.Treadmill.TreadmillMount", //signal.name ( Unity binding )
	 -1894129652 );//key
	public SignalStateMachineState Treadmill_TreadmillDismount = new SignalStateMachineState
	( "Base Layer.Treadmill.TreadmillDismount", //signal.name ( Unity binding )
	 1478247712 );//key
	public SignalStateMachineState Treadmill_Treadmilling = new SignalStateMachineState
	( "Base Layer.Treadmill.Treadmilling", //signal.name ( Unity binding )
	 303682554 );//key
	public SignalStateMachineState Treadmill_IdleTreadmill = new SignalStateMachineState
	( "Base Layer.Treadmill.IdleTreadmill", //signal.name ( Unity binding )
	 15292751 );//key
	public SignalStateMachineState Treadmill_TreadmillPress = new SignalStateMachineState
	( "Base Layer.Treadmill.TreadmillPress", //signal.name ( Unity binding )
	 -936089934 );//key
	public SignalStateMachineState Treadmill_TreadmillPressExit = new SignalStateMachineState
	( "Base Layer.Treadmill.TreadmillPressExit", //signal.name ( Unity binding )
	 -510680122 );//key
	public SignalStateMachineState Treadmill_TreadmillingExit = new SignalStateMachineState
	( "Base Layer.Treadmill.TreadmillingExit", //signal.name ( Unity binding )
	 982945482 );//key
	/// <summary>
	/// "Open Fridge" holds four states directly: FridgeOpen, FridgeOpenIdle, FridgeTake and
	/// FridgeClose. The space in the segment name is dropped in the OpenFridge_ prefix.
	/// </summary>
	public SignalStateMachineState OpenFridge_FridgeOpen = new SignalStateMachineState
	( "Base Layer.Open Fridge.FridgeOpen", //signal.name ( Unity binding )
	 -26709057 );//key
	public SignalStateMachineState OpenFridge_FridgeOpenIdle = new SignalStateMachineState
	( "Base Layer.Open Fridge.FridgeOpenIdle", //signal.name ( Unity binding )
	 -1735283622 );//key
	public SignalStateMachineState OpenFridge_FridgeTake = new SignalStateMachineState
	( "Base Layer.Open Fridge.FridgeTake", //signal.name ( Unity binding )
	 1841667680 );//key
	public SignalStateMachineState OpenFridge_FridgeClose = new SignalStateMachineState
	( "Base Layer.Open Fridge.FridgeClose", //signal.name ( Unity binding )
	 -1723969320 );//key
	public SignalStateMachineState Bike_MountBike = new SignalStateMachineState
	( "Base Layer.Bike.MountBike", //signal.name ( Unity binding )
	 -818544752 );//key
	public SignalStateMachineState Bike_Pedalling = new SignalStateMachineState
	( "Base Layer.Bike.Pedalling", //signal.name ( Unity binding )
	 -1333660938 );//key
	/// <summary>
	/// Bike_BikeDismount repeats the parent word while Bike_MountBike does not, because each field
	/// copies the state name as written in the path.
	/// </summary>
	public SignalStateMachineState Bike_BikeDismount = new SignalStateMachineState
	( "Base Layer.Bike.BikeDismount", //signal.name ( Unity binding )
	 306016605 );//key
	/// <summary>
	/// The "RC" segment becomes the prefix Rc_, and the state "UseRC" becomes Rc_UseRc.
	/// "UseRCstart", however, keeps its capitals in Rc_UseRCstart. The casing in field names is not
	/// uniform, so compare against the path string rather than predicting a field name.
	/// </summary>
	public SignalStateMachineState Rc_UseRCstart = new SignalStateMachineState
	( "Base Layer.RC.UseRCstart", //signal.name ( Unity binding )
	 1035028902 );//key
	public SignalStateMachineState Rc_UseRc = new SignalStateMachineState
	( "Base Layer.RC.UseRC", //signal.name ( Unity binding )
	 1885591700 );//key
	public SignalStateMachineState Rc_UseRcInitialise = new SignalStateMachineState
	( "Base Layer.RC.UseRcInitialise", //signal.name ( Unity binding )
	 362636557 );//key
	/// <summary>
	/// The "Claw Machine" segment holds Frogmachine with Start, End and Idle variants, plus
	/// UsePurse. The space in the segment is dropped in the ClawMachine_ prefix.
	/// </summary>
	public SignalStateMachineState ClawMachine_Frogmachine = new SignalStateMachineState
	( "Base Layer.Claw Machine.Frogmachine", //signal.name ( Unity binding )
	 215397458 );//key
	public SignalStateMachineState ClawMachine_FrogmachineStart = new SignalStateMachineState
	( "Base Layer.Claw Machine.FrogmachineStart", //signal.name ( Unity binding )
	 -1412810397 );//key
	public SignalStateMachineState ClawMachine_FrogmachineEnd = new SignalStateMachineState
	( "Base Layer.Claw Machine.FrogmachineEnd", //signal.name ( Unity binding )
	 -1198484514 );//key
	public SignalStateMachineState ClawMachine_FrogmachineIdle = new SignalStateMachineState
	( "Base Layer.Claw Machine.FrogmachineIdle", //signal.name ( Unity binding )
	 26322300 );//key
	public SignalStateMachineState ClawMachine_UsePurse = new SignalStateMachineState
	( "Base Layer.Claw Machine.UsePurse", //signal.name ( Unity binding )
	 994980093 );//key
	/// <summary>
	/// Ten states sit directly under "Outside", from ShipEnter to washingmachine_fairyliquid.
	/// </summary>
	public SignalStateMachineState Outside_ShipEnter = new SignalStateMachineState
	( "Base Layer.Outside.ShipEnter", //signal.name ( Unity binding )
	 -1118238113 );//key
	public SignalStateMachineState Outside_ShipExit = new SignalStateMachineState
	( "Base Layer.Outside.ShipExit", //signal.name ( Unity binding )
	 1726324872 );//key
	public SignalStateMachineState Outside_ShotAt = new SignalStateMachineState
	( "Base Layer.Outside.ShotAt", //signal.name ( Unity binding )
	 -770531167 );//key
	public SignalStateMachineState Outside_RoverInspect = new SignalStateMachineState
	( "Base Layer.Outside.RoverInspect", //signal.name ( Unity binding )
	 -943233049 );//key
	public SignalStateMachineState Outside_Washingmachine = new SignalStateMachineState
	( "Base Layer.Outside.washingmachine", //signal.name ( Unity binding )
	 818236789 );//key
	/// <summary>
	/// The four Explosion states are declared as Explosion, ExplosionIdle, ExplosionGetup,
	/// ExplosionFallDown. GetStateList keeps that order, so FallDown comes after Getup in the list.
	/// </summary>
	public SignalStateMachineState Outside_Explosion = new SignalStateMachineState
	( "Base Layer.Outside.Explosion", //signal.name ( Unity binding )
	 1266165619 );//key
	public SignalStateMachineState Outside_ExplosionIdle = new SignalStateMachineState
	( "Base Layer.Outside.ExplosionIdle", //signal.name ( Unity binding )
	 1047932634 );//key
	public SignalStateMachineState Outside_ExplosionGetup = new SignalStateMachineState
	( "Base Layer.Outside.ExplosionGetup", //signal.name ( Unity binding )
	 -1153111352 );//key
	public SignalStateMachineState Outside_ExplosionFallDown = new SignalStateMachineState
	( "Base Layer.Outside.ExplosionFallDown", //signal.name ( Unity binding )
	 -100953677 );//key
	/// <summary>
	/// With the underscore removed and each word start capitalised, "washingmachine_fairyliquid"
	/// becomes WashingmachineFairyliquid. This differs from InteractionGags_FairyLiquid, whose path
	/// already has that casing; the two are different states in different segments.
	/// </summary>
	public SignalStateMachineState Outside_WashingmachineFairyliquid = new SignalStateMachineState
	( "Base Layer.Outside.washingmachine_fairyliquid", //signal.name ( Unity binding )
	 1373921542 );//key
	/// <summary>
	/// The "FrenchCamp" segment closes the declarations with 22 states directly under it. Because
	/// the segment has no space, the prefix matches it exactly.
	/// </summary>
	public SignalStateMachineState FrenchCamp_LookBinocularsMonkey = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsMonkey", //signal.name ( Unity binding )
	 -1110017353 );//key
	public SignalStateMachineState FrenchCamp_LookBinocularsTake = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsTake", //signal.name ( Unity binding )
	 995750663 );//key
	public SignalStateMachineState FrenchCamp_LookBinocularsTakeIdle = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsTakeIdle", //signal.name ( Unity binding )
	 -1942888414 );//key
	public SignalStateMachineState FrenchCamp_LookBinocularsTurn = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsTurn", //signal.name ( Unity binding )
	 748980283 );//key
	public SignalStateMachineState FrenchCamp_LookBinocularsTurnIdle = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsTurnIdle", //signal.name ( Unity binding )
	 1286159037 );//key
	public SignalStateMachineState FrenchCamp_OfferCheese = new SignalStateMachineState
	( "Base Layer.FrenchCamp.OfferCheese", //signal.name ( Unity binding )
	 2070816580 );//key
	public SignalStateMachineState FrenchCamp_OfferCheeseEnd = new SignalStateMachineState
	( "Base Layer.FrenchCamp.OfferCheeseEnd", //signal.name ( Unity binding )
	 1072541196 );//key
	public SignalStateMachineState FrenchCamp_OfferCheeseIdle = new SignalStateMachineState
	( "Base Layer.FrenchCamp.OfferCheeseIdle", //signal.name ( Unity binding )
	 1774939065 );//key
	public SignalStateMachineState FrenchCamp_OfferCheeseShotAt = new SignalStateMachineState
	( "Base Layer.FrenchCamp.OfferCheeseShotAt", //signal.name ( Unity binding )
	 2019079969 );//key
	public SignalStateMachineState FrenchCamp_ShotAtRock = new SignalStateMachineState
	( "Base Layer.FrenchCamp.ShotAtRock", //signal.name ( Unity binding )
	 -1123541126 );//key
	/// <summary>
	/// The path's lowercase "setfrog" becomes Setfrog, and "liftfrog" further down becomes
	/// Liftfrog, by the same first-letter capitalisation.
	/// </summary>
	public SignalStateMachineState FrenchCamp_Setfrog = new SignalStateMachineState
	( "Base Layer.FrenchCamp.setfrog", //signal.name ( Unity binding )
	 1782945729 );//key
	public SignalStateMachineState FrenchCamp_LookBinocularsWhere = new SignalStateMachineState
	( "Base Layer.FrenchCamp.LookBinocularsWhere", //signal.name ( Unity binding )
	 1144007372 );//key
	public SignalStateMachineState FrenchCamp_EmergencyRockSwitch = new SignalStateMachineState
	( "Base Layer.FrenchCamp.EmergencyRockSwitch", //signal.name ( Unity binding )
	 604099276 );//key
	public SignalStateMachineState FrenchCamp_Anthem = new SignalStateMachineState
	( "Base Layer.FrenchCamp.Anthem", //signal.name ( Unity binding )
	 632036439 );//key
	/// <summary>
	/// The Salute states are declared as Salute, SaluteEnd, SaluteStart, SaluteEnd2, and
	/// GetStateList adds them in that order. SaluteEnd and SaluteEnd2 are distinct states with
	/// separate keys.
	/// </summary>
	public SignalStateMachineState FrenchCamp_Salute = new SignalStateMachineState
	( "Base Layer.FrenchCamp.Salute", //signal.name ( Unity binding )
	 900975719 );//key
	public SignalStateMachineState FrenchCamp_SaluteEnd = new SignalStateMachineState
	( "Base Layer.FrenchCamp.SaluteEnd", //signal.name ( Unity binding )
	 1074713269 );//key
	public SignalStateMachineState FrenchCamp_SaluteStart = new SignalStateMachineState
	( "Base Layer.FrenchCamp.SaluteStart", //signal.name ( Unity binding )
	 739771031 );//key
	public SignalStateMachineState FrenchCamp_SaluteEnd2 = new SignalStateMachineState
	( "Base Layer.FrenchCamp.SaluteEnd2", //signal.name ( Unity binding )
	 -1583417380 );//key
	/// <summary>
	/// AnthemInitialise is declared after the Salute states rather than next to FrenchCamp_Anthem.
	/// Its place in the returned list follows that declaration position.
	/// </summary>
	public SignalStateMachineState FrenchCamp_AnthemInitialise = new SignalStateMachineState
	( "Base Layer.FrenchCamp.AnthemInitialise", //signal.name ( Unity binding )
	 935960247 );//key
	public SignalStateMachineState FrenchCamp_Liftfrog = new SignalStateMachineState
	( "Base Layer.FrenchCamp.liftfrog", //signal.name ( Unity binding )
	 -662374235 );//key
	public SignalStateMachineState FrenchCamp_Shock = new SignalStateMachineState
	( "Base Layer.FrenchCamp.Shock", //signal.name ( Unity binding )
	 -405756774 );//key
	/// <summary>
	/// FrenchCamp_Grimace is the last declared field and also the last one added in GetStateList. A
	/// new state needs both a field here and a matching Add there to appear in the returned list.
	/// </summary>
	public SignalStateMachineState FrenchCamp_Grimace = new SignalStateMachineState
	( "Base Layer.FrenchCamp.Grimace", //signal.name ( Unity binding )
	 990954392 );//key

	/// <summary>
	/// Builds a new List on each call and adds the fields one by one, so the result has 180 entries
	/// and each field appears in it once. Because the List object is new each time, callers may
	/// add, remove or reorder entries without affecting this instance's fields. Two calls give two
	/// separate lists with the same contents in the same order.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		
		// No initial capacity is passed, so the list grows as needed during the 180 Add calls
		// below.
		List<SignalStateMachineState> allSignalList = new List<SignalStateMachineState>();

		// The list starts with Movement_Walking and then BaseLayer_TurnBlendTree, the reverse of
		// their declaration order. From the third entry on, the adds follow the declarations one
		// for one. Index 0 therefore holds Movement_Walking, not the first declared field.
		allSignalList.Add( Movement_Walking );
		allSignalList.Add( BaseLayer_TurnBlendTree );
		allSignalList.Add( Movement_WalkingOnSpot );
		allSignalList.Add( WaitingIdles_Idle1 );
		allSignalList.Add( WaitingIdles_Idle2 );
		allSignalList.Add( WaitingIdles_Idle3 );
		allSignalList.Add( WaitingIdles_Idle4 );
		allSignalList.Add( Step_Longstep );
		allSignalList.Add( Step_Midstep );
		allSignalList.Add( Step_Shortstep );
		// The Cockpit Sit entries start at index 10: three movement-level states, four waiting
		// idles and three steps come before them. The 24 Cockpit Sit entries fill indexes 10 to
		// 33.
		allSignalList.Add( CockpitSit_SittingInChair );
		allSignalList.Add( CockpitSit_SittingOutChair );
		allSignalList.Add( CockpitSit_SittingIdle );
		allSignalList.Add( CockpitSit_CockpitSpillTea );
		allSignalList.Add( Talking2_SittingTalking2End );
		allSignalList.Add( Talking2_SittingTalking2 );
		allSignalList.Add( Talking2_SittingTalking2Start );
		allSignalList.Add( Talking1_SittingTalking );
		allSignalList.Add( Talking1_SittingTalkingStart );
		allSignalList.Add( Talking1_SittingTalkingEnd );
		allSignalList.Add( Talking3_SittingTalking3Start );
		allSignalList.Add( Talking3_SittingTalking3 );
		allSignalList.Add( Talking3_SittingTalking3End );
		allSignalList.Add( SpecialCases_Intro11a );
		allSignalList.Add( SpecialCases_HandMug );
		allSignalList.Add( SpecialCases_SittingSpillage );
		allSignalList.Add( SpecialCases_Intro11b );
		allSignalList.Add( SpecialCases_HandController );
		allSignalList.Add( SpecialCases_HandFloppy );
		allSignalList.Add( SpecialCases_WakeupAled );
		allSignalList.Add( SpecialCases_Wakeup2 );
		allSignalList.Add( SpecialCases_HandControllerNoBatteries );
		allSignalList.Add( SpecialCases_HandControllerNoBatteriesEnd );
		allSignalList.Add( SpecialCases_HandControllerNoBatteriesIdle );
		// Open Door entries start at index 34, directly after the 24 Cockpit Sit entries. The 14
		// Open Door entries run to index 47.
		allSignalList.Add( OpenDoor_Door );
		allSignalList.Add( OpenDoor_WalkLeft );
		allSignalList.Add( OpenDoor_WalkTurnRight );
		allSignalList.Add( OpenDoor_DoorTutorial );
		allSignalList.Add( OpenDoor_WalkLeftTutorial );
		allSignalList.Add( OpenDoor_IdleTalking2StartZero );
		allSignalList.Add( OpenDoor_HoldIdle );
		allSignalList.Add( OpenDoor_ReturnControl );
		allSignalList.Add( OpenDoor_ShipDoor1 );
		allSignalList.Add( OpenDoor_ShipDoor2 );
		allSignalList.Add( OpenDoor_AirlockDoor );
		allSignalList.Add( OpenDoor_LockedDoor );
		allSignalList.Add( OpenDoor_EnterShip );
		allSignalList.Add( OpenDoor_ExitShip );
		// Talking Idles entries begin at index 48 and run through the four nested idleTalking
		// groups to Aurevoir at index 71.
		allSignalList.Add( TalkingIdles_IdleTalking0 );
		allSignalList.Add( TalkingIdles_HandsUp );
		allSignalList.Add( TalkingIdles_HandsUpIdle );
		allSignalList.Add( TalkingIdles_HandsUpRun );
		allSignalList.Add( IdleTalking2_IdleTalking2Start );
		allSignalList.Add( IdleTalking2_IdleTalking2 );
		allSignalList.Add( IdleTalking2_IdleTalking2End );
		allSignalList.Add( IdleTalking2_IdleTalking2StartZero );
		allSignalList.Add( IdleTalking2_IdleTalking2EndZero );
		allSignalList.Add( IdleTalking2_IdleTalking2Start3 );
		allSignalList.Add( IdleTalking3_IdleTalking3 );
		allSignalList.Add( IdleTalking3_IdleTalking3End );
		allSignalList.Add( IdleTalking3_IdleTalking3Start );
		allSignalList.Add( IdleTalking3_IdleTalking3StartZero );
		allSignalList.Add( IdleTalking3_IdleTalking3EndZero );
		allSignalList.Add( IdleTalking4_IdleTalking4Start );
		allSignalList.Add( IdleTalking4_IdleTalking4 );
		allSignalList.Add( IdleTalking4_IdleTalking4End );
		allSignalList.Add( IdleTalking4_IdleTalking4StartZero );
		allSignalList.Add( IdleTalking4_IdleTalking4EndZero );
		allSignalList.Add( IdleTalking1_IdleTalking1End );
		allSignalList.Add( IdleTalking1_IdleTalking1Start );
		allSignalList.Add( IdleTalking1_IdleTalking1 );
		allSignalList.Add( IdleTalking1_Aurevoir );
		// The 35 Interaction Gags entries occupy indexes 72 to 106, so Inventory_Use1 lands at
		// index 107.
		allSignalList.Add( InteractionGags_Scope );
		allSignalList.Add( InteractionGags_Vacuum );
		allSignalList.Add( InteractionGags_Traytable );
		allSignalList.Add( InteractionGags_Gertea );
		allSignalList.Add( InteractionGags_NoVacuum );
		allSignalList.Add( InteractionGags_Toaster );
		allSignalList.Add( InteractionGags_IdleSleeping );
		allSignalList.Add( InteractionGags_WakeUp );
		allSignalList.Add( InteractionGags_Computer );
		allSignalList.Add( InteractionGags_FloppyDrive );
		allSignalList.Add( InteractionGags_Paperclip );
		allSignalList.Add( InteractionGags_FairyLiquid );
		allSignalList.Add( InteractionGags_OpenGate );
		allSignalList.Add( InteractionGags_PowerSwitch );
		allSignalList.Add( InteractionGags_Trip );
		allSignalList.Add( InteractionGags_Cupboard );
		allSignalList.Add( InteractionGags_Toolbox );
		allSignalList.Add( InteractionGags_GiveMotor );
		allSignalList.Add( InteractionGags_GiveScrewdriver );
		allSignalList.Add( InteractionGags_UnscrewCupboard );
		allSignalList.Add( InteractionGags_TakeMotor );
		allSignalList.Add( InteractionGags_UseMetalDetector );
		allSignalList.Add( InteractionGags_TakeFrog );
		allSignalList.Add( InteractionGags_TakePurse );
		allSignalList.Add( InteractionGags_Atlas );
		allSignalList.Add( InteractionGags_GetUp );
		allSignalList.Add( InteractionGags_OpenCrate );
		allSignalList.Add( InteractionGags_Binoculars );
		allSignalList.Add( InteractionGags_OpenCupboardEmpty );
		allSignalList.Add( InteractionGags_UseTrowel );
		allSignalList.Add( InteractionGags_SpillMug );
		allSignalList.Add( InteractionGags_Compressor );
		allSignalList.Add( InteractionGags_UseGloveAirCompressor );
		allSignalList.Add( InteractionGags_TubemanTurn );
		allSignalList.Add( InteractionGags_Catbox );
		allSignalList.Add( Inventory_Use1 );
		allSignalList.Add( Inventory_Grab );
		allSignalList.Add( Inventory_GrabFrog );
		allSignalList.Add( Inventory_GrabCheese );
		// Ladder entries occupy indexes 111 to 121, after the four Inventory entries at 107 to
		// 110.
		allSignalList.Add( Ladder_LadderAscend );
		allSignalList.Add( Ladder_LadderDescend );
		allSignalList.Add( Ladder_HatchOpen );
		allSignalList.Add( Ladder_HatchStuck );
		allSignalList.Add( Ladder_EngineeringLadderDown );
		allSignalList.Add( Ladder_EngineeringLadderUp );
		allSignalList.Add( Ladder_LadderAscendCut );
		allSignalList.Add( Ladder_LadderDescendCut );
		allSignalList.Add( Ladder_OutsideLadderDown );
		allSignalList.Add( Ladder_OutsideLadderUp );
		allSignalList.Add( Ladder_ExitLadderWalk );
		allSignalList.Add( SofaSit_SofaSit );
		allSignalList.Add( SofaSit_SofaSitDown );
		allSignalList.Add( SofaSit_SofaSitUp );
		allSignalList.Add( SofaSit_SofaSpillMug );
		allSignalList.Add( Treadmill_TreadmillMount );
		allSignalList.Add( Treadmill_TreadmillDismount );
		allSignalList.Add( Treadmill_Treadmilling );
		allSignalList.Add( Treadmill_IdleTreadmill );
		allSignalList.Add( Treadmill_TreadmillPress );
		allSignalList.Add( Treadmill_TreadmillPressExit );
		allSignalList.Add( Treadmill_TreadmillingExit );
		allSignalList.Add( OpenFridge_FridgeOpen );
		allSignalList.Add( OpenFridge_FridgeOpenIdle );
		allSignalList.Add( OpenFridge_FridgeTake );
		allSignalList.Add( OpenFridge_FridgeClose );
		allSignalList.Add( Bike_MountBike );
		allSignalList.Add( Bike_Pedalling );
		allSignalList.Add( Bike_BikeDismount );
		allSignalList.Add( Rc_UseRCstart );
		allSignalList.Add( Rc_UseRc );
		allSignalList.Add( Rc_UseRcInitialise );
		// Claw Machine entries occupy indexes 143 to 147, followed by the ten Outside entries at
		// 148 to 157.
		allSignalList.Add( ClawMachine_Frogmachine );
		allSignalList.Add( ClawMachine_FrogmachineStart );
		allSignalList.Add( ClawMachine_FrogmachineEnd );
		allSignalList.Add( ClawMachine_FrogmachineIdle );
		allSignalList.Add( ClawMachine_UsePurse );
		allSignalList.Add( Outside_ShipEnter );
		allSignalList.Add( Outside_ShipExit );
		allSignalList.Add( Outside_ShotAt );
		allSignalList.Add( Outside_RoverInspect );
		allSignalList.Add( Outside_Washingmachine );
		allSignalList.Add( Outside_Explosion );
		allSignalList.Add( Outside_ExplosionIdle );
		allSignalList.Add( Outside_ExplosionGetup );
		allSignalList.Add( Outside_ExplosionFallDown );
		allSignalList.Add( Outside_WashingmachineFairyliquid );
		// The 22 FrenchCamp entries fill the final indexes, 158 to 179.
		allSignalList.Add( FrenchCamp_LookBinocularsMonkey );
		allSignalList.Add( FrenchCamp_LookBinocularsTake );
		allSignalList.Add( FrenchCamp_LookBinocularsTakeIdle );
		allSignalList.Add( FrenchCamp_LookBinocularsTurn );
		allSignalList.Add( FrenchCamp_LookBinocularsTurnIdle );
		allSignalList.Add( FrenchCamp_OfferCheese );
		allSignalList.Add( FrenchCamp_OfferCheeseEnd );
		allSignalList.Add( FrenchCamp_OfferCheeseIdle );
		allSignalList.Add( FrenchCamp_OfferCheeseShotAt );
		allSignalList.Add( FrenchCamp_ShotAtRock );
		allSignalList.Add( FrenchCamp_Setfrog );
		allSignalList.Add( FrenchCamp_LookBinocularsWhere );
		allSignalList.Add( FrenchCamp_EmergencyRockSwitch );
		allSignalList.Add( FrenchCamp_Anthem );
		allSignalList.Add( FrenchCamp_Salute );
		allSignalList.Add( FrenchCamp_SaluteEnd );
		allSignalList.Add( FrenchCamp_SaluteStart );
		allSignalList.Add( FrenchCamp_SaluteEnd2 );
		allSignalList.Add( FrenchCamp_AnthemInitialise );
		allSignalList.Add( FrenchCamp_Liftfrog );
		allSignalList.Add( FrenchCamp_Shock );
		// Grimace is added at index 179, the last one, which brings Count to 180.
		allSignalList.Add( FrenchCamp_Grimace );

		// The list is returned as built, without sorting or filtering, so the Add order above is
		// the order callers see.
		return allSignalList;
	}
}
