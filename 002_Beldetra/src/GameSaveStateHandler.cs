/*
 * Decides when the game takes a snap save or returns from one, and triggers auto-saves around
 * those moments. At post-construction the handler reads its own snap attributes: in a scene named
 * by one of them it waits for ResolveStartUp to take a start-up snap, and in any other scene it
 * listens to wheel state changes. Lock and release calls defer snaps, keeping the latest
 * qualifying change to replay on release. A static flag gates auto-saving, so an attempt made
 * while the flag is off is skipped and turns it on.
 */
using System;
using System.Reflection;
using Calratec;
using Calratec.Extensions;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using Beldetra.Refactored;
using Beldetra.Story.Model;
using Beldetra.Story;
using strange.framework.impl;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Links a level to the snap mode the handler uses there; repeatable so one class can list several
/// levels.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class GameSaveSnapHandlerAttribute : Attribute {
	public readonly Levels _level;
	public readonly GameSaveStateHandler.SnapSaveState _snapState;
	
	public GameSaveSnapHandlerAttribute(Levels level, GameSaveStateHandler.SnapSaveState snapState) 
	{
		_level = level;
		_snapState = snapState;
	}
}

/// <summary>
/// In these three scenes the handler snaps at start-up instead of following the wheel.
/// </summary>
[GameSaveSnapHandlerAttribute(Levels.IpodMinigame, GameSaveStateHandler.SnapSaveState.AtStart)]
[GameSaveSnapHandlerAttribute(Levels.RoverMiniGame, GameSaveStateHandler.SnapSaveState.AtStart)]
[GameSaveSnapHandlerAttribute(Levels.CockpitSimulator, GameSaveStateHandler.SnapSaveState.AtStart)]
public class GameSaveStateHandler {
	/// <summary>
	/// Static, so it is shared by every handler instance; AttemptAutoSave reads it before setting
	/// it.
	/// </summary>
	public static bool PreformAutoSave;
	public enum SnapSaveState{StateHandled, AtStart}
	public SnapSaveState State;
	
	SignalHandler _signalHandler = new SignalHandler();
	/// <summary>
	/// While true, PreformSnap and ReturnFromSnap return early, but OnStateChange still runs and
	/// records its data in _lockedSnapData.
	/// </summary>
	bool _isSnapLocked;
	WheelStateChangeData _lockedSnapData;
	bool _shouldPreformStartUpSanp;
	bool IsInitialStoryPass = true;
	
	void AllowAutoSave ()
	{
		PreformAutoSave = true;
	}
	
	
	
	[Inject]
	public IWheelGameMachine GameMachine{ get; set; }
	[Inject]
	public PlayerSignals ThePlayerSignals{ get; set; }
	[Inject]
	public GameSessionController SessionController {get; set;}
	[Inject]
	public GameSignals TheGameSignals{ get; set; }
	[Inject]
	public ISceneLoader TheLevelLoader{ get; set; }
	[Inject]
	public IStoryManager StoryManager{ get; set; }
	[Inject]
	public StorySignals StorySignals{ get; set; }
	[Inject]
	public SnapSaveManager SnapSave{ get; set; }
	
	
	/// <summary>
	/// Snap mode has to be known before choosing between subscribing to WheelStateChanged and
	/// arming the start-up snap.
	/// </summary>
	[PostConstruct]
	public void OnPostConstruct()
	{
		setSnapStateFromAttributes();
		
		if (State == SnapSaveState.StateHandled) {
			_signalHandler.AddActionToSignal<WheelStateChangeData> (OnStateChange, GameMachine.WheelStateChanged);
		}else if (State == SnapSaveState.AtStart) {
			SetUpStartUpSnap();
			
		}
		
	}
	/// <summary>
	/// Compares the active scene name with each level's description; with no match State keeps its
	/// default StateHandled, the first enum member.
	/// </summary>
	void setSnapStateFromAttributes ()
	{
		Attribute[] attributes = Attribute.GetCustomAttributes(GetType(), typeof(GameSaveSnapHandlerAttribute));
		
		foreach (Attribute attribute in attributes) {
			GameSaveSnapHandlerAttribute snapSaveAttribute = (GameSaveSnapHandlerAttribute)attribute;
			if (SceneManager.GetActiveScene().name == snapSaveAttribute._level.ToDescription()) {
				State = snapSaveAttribute._snapState;
				break;
			}
		}
	}
	
	public void PreformStartUpSnap ()
	{
		SnapSave.SnapSession (true);
		AttemptAutoSave ();
		
	}
	
	/// <summary>
	/// Skips when locked or when the snap manager refuses; otherwise it publishes a resting player
	/// state before snapping the session, then attempts an auto-save.
	/// </summary>
	public void PreformSnap (WheelStateChangeData stateData)
	{
		if (_isSnapLocked || !SnapSave.IsSnapAllowed ()) {
			return;
		}
		
		PlayerState playerBeingSnapped = resolveSafePlayerState(stateData);
		ThePlayerSignals.SetLevelState.Dispatch (playerBeingSnapped);
		
		
		SnapSave.SnapSession (false);
		AttemptAutoSave ();
	}
	void logBeforeAndAfter (WheelStateChangeData stateData)
	{
	}
	
	/// <summary>
	/// Prefers the after-change state when the player rests there, then the before-change state,
	/// and falls back to Normal.
	/// </summary>
	PlayerState resolveSafePlayerState (WheelStateChangeData stateData)
	{
		if (stateData.After.IsPlayerInRestingState ()) {
			return stateData.After.ThePlayerState;
		} else if (stateData.Before.IsPlayerInRestingState ()) {
			return stateData.Before.ThePlayerState;
		}
		return PlayerState.Normal;		
	}
	
	public void ReturnFromSnap ()
	{
		if (_isSnapLocked) {
			return;
		}
		
		SnapSave.ExitSnap ();
		AttemptAutoSave ();
	}
	
	/// <summary>
	/// Saves only if the flag was already set, then sets it; with the flag off this call does not
	/// save but the next one will.
	/// </summary>
	void AttemptAutoSave ()
	{	
		if (PreformAutoSave) {
			SessionController.SaveAutoSave ();
		}


		AllowAutoSave ();
	}

	/// <summary>
	/// A null argument is what a release with no recorded change passes in.
	/// </summary>
	public void OnStateChange (WheelStateChangeData stateData)
	{
		if (stateData == null) {
			return;
		}
		
		// Four transitions act. The chain stops reaching a resting player: snap. The chain starts
		// reaching a resting player: return. The chain reaches the player both before and after
		// and the player state changed: entering rest returns and leaving rest snaps. Each acting
		// case then records or clears the locked data.
		if (stateData.Before.IsChainReachingPlayer () && !stateData.After.IsChainReachingPlayer ()) {
			if (stateData.After.IsPlayerInRestingState ()) {
				PreformSnap (stateData);
				
				resolveLockedSnapData(stateData);
			}
		} else if (!stateData.Before.IsChainReachingPlayer () && stateData.After.IsChainReachingPlayer ()) {
			if (stateData.After.IsPlayerInRestingState ()) {
				ReturnFromSnap ();
				resolveLockedSnapData (stateData);
			}
		} else if (stateData.After.IsChainReachingPlayer () && !stateData.IsPlayerStateEqual ()) {
			if (!stateData.Before.IsPlayerInRestingState () && stateData.After.IsPlayerInRestingState ()) {
				ReturnFromSnap ();
				resolveLockedSnapData (stateData);
			} else if (stateData.Before.IsPlayerInRestingState () && !stateData.After.IsPlayerInRestingState ()) {
				PreformSnap (stateData);
				resolveLockedSnapData (stateData);
			}
		}
		
	}

	/// <summary>
	/// Keeps the change only while locked, so an unlocked pass clears any older record.
	/// </summary>
	void resolveLockedSnapData (WheelStateChangeData stateData)
	{
		_lockedSnapData = _isSnapLocked ? stateData : null;
	}
	
	public void NeededSoThatSaveHandlerIsInjected ()
	{
	}
	
	/// <summary>
	/// Unlocking first lets the replayed change get through to PreformSnap or ReturnFromSnap.
	/// </summary>
	public void ReleaseAndResolveSnap ()
	{
		_isSnapLocked = false;
		OnStateChange (_lockedSnapData);
	}
	
	public void LockSnap ()
	{
		_isSnapLocked = true;
	}
	
	/// <summary>
	/// Turns off the shared flag so the next auto-save attempt is skipped, and drops stored snap
	/// data.
	/// </summary>
	public void StopAutoSaveOnStartUp ()
	{
		PreformAutoSave = false;
		SnapSave.ClearSnapData ();
	}
	
	public void SetUpStartUpSnap ()
	{
		_shouldPreformStartUpSanp = true;
	}
	
	/// <summary>
	/// The start-up snap runs with the flag as it stands, so it saves only if auto-save was already
	/// on; the flag is turned on afterwards either way.
	/// </summary>
	public void ResolveStartUp ()
	{
		resolveStartUpSnap ();
		AllowAutoSave ();
	}
	
	void resolveStartUpSnap ()
	{
		
		if (!_shouldPreformStartUpSanp) {
			return;
		}
		
		PreformStartUpSnap ();
		
	}
	
	public void ToLog ()
	{
	}
}
