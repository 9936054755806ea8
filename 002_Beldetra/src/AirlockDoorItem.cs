/*
 * Defines the airlock exit door item and its factory. The factory names the item and, at the
 * post-items stage, initializes the helmet put-on and take-off animation handlers. Interacting
 * checks story progress. Until LandOnPlanet is complete, the not-landed dialogue plays. After
 * that, a job triggers the exit-ship animation on both the door and the player, disables the
 * player's navigation agent and turns on root motion, so the animation moves the player.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Common;
using System;
using UnityEngine;
using Calratec;
using Beldetra.Story;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(AirlockDoorItem), typeof(AirlockDoorItemFactory))]
[ItemFactoryLinkUp(typeof(AirlockDoorItem), typeof(AirlockDoorItemFactory))]
public class AirlockDoorItemId : GenericItemId<AirlockDoorItem> {
}
public class AirlockDoorItemFactory : IItemFactory {
    private readonly AirlockDoorItem _item;

    public AirlockDoorItemFactory(AirlockDoorItem item) {
        _item = item;
    }
    public IBeldetraItem Item {
        get {
            return _item;
        }
    }
    public void Make() {
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = "AirlockDoor";
        _item.DisplayName = "EXIT IMPERIALISE".ToUpper();
    }

    public void MakePostItems() {
        // Both helmet handlers are initialized here rather than in Make, after the items have been
        // built.
        _item.PutsOnHelmetAE.Init();
        _item.TakesOffHelmetAE.Init();
    }

    public void MakePostLoad() {
    }
}

public class AirlockDoorItem : InteractiveItem {
    [Inject]
    public Calratec.ISceneLoader SceneLoader { get; set; }

    [Inject]
    public GameSessionController TheSessionController { get; set; }

    [Inject]
    public PlayerPutsOnHelmetAE PutsOnHelmetAE { get; set; }

    [Inject]
    public PlayerTakesOffHelmetAE TakesOffHelmetAE { get; set; }

    private InteractNotLanded _notLandedDialogue;

    /// <summary>
    /// Looked up on first use and cached, so later calls skip the search.
    /// </summary>
    private InteractNotLanded NotLandedDialogue {
        get {
            if (_notLandedDialogue == null) {
                _notLandedDialogue = TheId.FindMe<InteractNotLanded>();
            }
            return _notLandedDialogue;
        }
    }

    private SignalHandler _signalHandler = new SignalHandler();

    public AirlockDoorItem() {
        OnInteraction = () => {
            if (StoryManager.isStateComplete(StoryStates.LandOnPlanet)) {
                new ItemTasks(this)
                    .ClearJob()
                    .InteractTask(() => {
                        AirlockDoorACAnimatorParams a = new AirlockDoorACAnimatorParams { TheAnimator = GetAnimator() };
                        a.ResetExitShip();
                        a.SetExitShip();
                        thePlayer.TheAnimatorParams.ResetExitShip();
                        thePlayer.TheAnimatorParams.SetExitShip();
                        // The nav agent is switched off so that it stops positioning the player
                        // while root motion from the exit animation moves them.
                        thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                        thePlayer.theTestPlayer.aniParams.TheAnimator.applyRootMotion = true;
                    }, true)
                    .StartJob();
            } else {
                NotLandedDialogue.Play();
            }
        };
    }
}
