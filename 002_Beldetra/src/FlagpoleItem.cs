/*
 * A flagpole whose SpecialState is 0 while on and 1 once turned off, matching
 * FlagpoleItemId.FlagpoleState. RefreshSFX keeps the sound playing only while the pole is on and
 * the player is outside the French ship, which the ship enter and exit signals report. Its mouse
 * colliders stay disabled until the ReleaseFrog story state is complete. That state is checked on
 * load and watched afterwards through the story exit signal. The StartIpodMinigame dialogue signal
 * loads the IpodMinigame level.
 */
using System;
using Beldetra.InteractiveItem;
using Calratec;
using Beldetra.Story;
using Beldetra.Common;
using Beldetra.Loader;
using Calratec.DialogueTrees;
using UnityEngine;

public class FlagpoleItem : InteractiveItem
{
    /// <summary>
    /// This handler is created in SetFromSpecialSave and cleared in OnDestroy; it stays null if no
    /// save state was applied.
    /// </summary>
    SignalHandler _signalHandler;
    bool _isInside;
    /// <summary>
    /// This flag records whether SFX was started, so Play and Stop are each issued once per change.
    /// </summary>
    bool _isPlaying;

    [Inject]
    public ISceneLoader SceneLoader {get;set;}

    [Inject]
    public DialogueSignalNodeSignals DialogueSignals {get;set;}

    [Inject]
    public FrenchEncounterSignals FrenchEncounterSignals {get;set;}

    [Inject]
    public StorySignals StorySignals {get;set;}

    public GameObject Effects
    {
        get
        {
            return ((FlagpoleItemId)TheId).Effects;
        }
    }

    public DTOwner InteractOn
    {
        get
        {
            return ((FlagpoleItemId)TheId).InteractOn;
        }
    }

    public DTOwner InteractOff
    {
        get
        {
            return ((FlagpoleItemId)TheId).InteractOff;
        }
    }

    public FlagpoleItem()
    {
        OnInteraction = () => 
        {
            new ItemTasks(this)
                .ClearJob()
                .ActionTask(InteractAction, true)
                .StartJob();
        };
    }

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.StartIpodMinigame.AddListener(StartIpodMinigame);
        FrenchEncounterSignals.EnterFrenchShip.AddListener(EnterShip);
        FrenchEncounterSignals.ExitFrenchShip.AddListener(ExitShip);
    }

    public void OnDestroy()
    {
        DialogueSignals.StartIpodMinigame.RemoveListener(StartIpodMinigame);
        FrenchEncounterSignals.EnterFrenchShip.RemoveListener(EnterShip);
        FrenchEncounterSignals.ExitFrenchShip.RemoveListener(ExitShip);

        if(_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    void OnStoryStateCompleted(StoryStates state)
    {
        if(state == StoryStates.ReleaseFrog)
        {
            SetMouseColliders(true);
        }
    }

    void InteractAction()
    {
        // State 1 (off) plays the InteractOff dialogue; state 0 (on) plays InteractOn.
        if(SpecialState == 1)
        {
            InteractOff.Play();
        }
        else
        {
            InteractOn.Play();
        }
        thePlayer.ApplyRootMotionAndReturnToNormalState();
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;
        if(SpecialState == 1)
        {
            TurnOff();
        }

        // The story listener is attached here rather than in OnConstruct, so it exists only once a
        // save state has been applied.
        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal<StoryStates>(OnStoryStateCompleted, StorySignals.OnStoryStateExit);

        if(StoryManager.isStateComplete(StoryStates.ReleaseFrog))
        {
            SetMouseColliders(true);
        }
        else
        {
            SetMouseColliders(false);
        }

    }

    public void TurnOff()
    {
        SpecialState = 1;
        Effects.SetActive(false);
        RefreshSFX();
    }

    public void RefreshSFX()
    {
        // For example, when the pole is on and the player is outside, the sound plays. EnterShip
        // stops it and ExitShip plays it again. After TurnOff it stays silent while the state
        // remains 1.
        if(SpecialState == 0 && !_isInside)
        {
            if(!_isPlaying)
            {
                _isPlaying = true;
                ((FlagpoleItemId)TheId).SFX.Play();
            }
        }
        else
        {
            if(_isPlaying)
            {
                _isPlaying = false;
                ((FlagpoleItemId)TheId).SFX.Stop();
            }
        }
    }

    public void EnterShip()
    {
        _isInside = true;
        RefreshSFX();
    }

    public void ExitShip()
    {
        _isInside = false;
        RefreshSFX();
    }

    void StartIpodMinigame(Action callback)
    {
        SceneLoader.Load(Levels.IpodMinigame);
    }

    void SetMouseColliders(bool state)
    {
        // Toggles every Collider on the MouseCollider object itself, not on its children.
        foreach(var l in MouseCollider.transform.GetComponents<Collider>())
        {
            l.enabled = state;
        }
    }
}
