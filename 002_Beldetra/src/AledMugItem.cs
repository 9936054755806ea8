/*
 * Declares Aled's mug identifier and its factory. The identifier holds the tip dialogues for each
 * player state, the spill particle effect, the tea renderer and the Empty/Full state enum. The
 * factory's Make sets up the standard and grabbable parts in order. It then names the item, sets
 * the story progress for pickup and hooks the cockpit-minigame dialogue signal to a level load.
 * Finally MakeUse registers what happens when the mug is used on Gertea or on Aled, choosing the
 * path by whether the mug is empty or full.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using UnityEngine;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(AledMug), typeof(AledMugFactory), false)]
[ItemFactoryLinkUp(typeof(AledMug), typeof(AledMugFactory), false)]
public class AledMugItemId : GenericGrabItemId<AledMug>
{
    public DTOwner TipDialogue;
    public DTOwner TipDialogueSofa;
    public DTOwner TipDialogueCockpit;

    public ParticleSystem TipPE;
    public Renderer TeaRenderer;

    /// <summary>
    /// Empty is 0 and Full is 1. MakeUse compares SpecialState against 0 directly, so reordering
    /// these values changes which branch runs.
    /// </summary>
    public enum SpecialStates
    {
        Empty,
        Full
    }
}

public class AledMugFactory : IItemFactory
{
    private readonly AledMug _item;

    public AledMugFactory(AledMug item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    /// <summary>
    /// MakeStandardItem runs first, then GrabbableItemFactory.MakeItem, which fills PivotArea. The
    /// NextPivot assignment below depends on that order.
    /// </summary>
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.TriggerName = "Grab";
        _item.DisplayName = "ALED'S MUG".ToUpper();

        _item.StoryStateToProgressWhenPickedUp = Beldetra.Story.StoryStates.FindCup;

        _item.NextPivot = _item.PivotArea.TheActivePivot;

        // When the cockpit minigame dialogue signal fires, the game stops and Cockpit is written
        // as the saved player state. That write comes before PrepSessionForSaving, so the saved
        // session has it when the cockpit simulator level loads.
        _item.theDialogueSignalNodeSignals.StartCockpitMinigame.AddListener(callback =>
        {
            _item.TheGameSignals.StopGame.Dispatch();
            _item.Session.TheFile.NowLevel.Player.PlayerLevelState = (int)PlayerState.Cockpit;
            _item.SessionController.PrepSessionForSaving();
            _item.TheLevelLoader.Load(Levels.CockpitSimulator);
        });
        // Replaces any default pivot set by GrabbableItemFactory with the mug's EnglishPickUp
        // child transform.
        _item.ItemDefaultPivot = _item.TheId.FindMe<Transform>("EnglishPickUp").transform;
        MakeUse();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }

    void MakeUse()
    {
        _item.UsedOn.AddItem<GerteaItem>(x =>
        {
            // An empty mug (state 0) used on Gertea hands off to the job maker. A full mug instead
            // runs a custom use job.
            if (_item.SpecialState == 0)
            {
                _item.TheMugUsedOnGerteaJobMaker.Setup(x, _item);
                _item.TheMugUsedOnGerteaJobMaker.StartJob();
            }
            else
            {
                var useableItem = _item.TheUseableItem;

                // Replaces the useable item's special actions so that a full mug used on Gertea
                // plays MugFullOnGertea.
                useableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action>
                {
                    () =>Finder.FindMe<MugFullOnGertea>().Play()
                };
                useableItem.PlayerTriggerName = string.Empty;
                // The job is cleared before re-queueing, so only the position-and-use action runs.
                useableItem.TheJobManager.ClearJob();
                useableItem.TheJobManager.AddToJob(() => useableItem.OnUseInPositionAction(_item, x));
                useableItem.TheJobManager.StartJob();
            }
        });

        _item.UsedOn.AddItem<AledItem>(x =>
        {
            // An empty mug on Aled only plays the empty-cup line. A full mug sets up Aled's hand
            // cup and goes through the mug task generator.
            if (_item.SpecialState == 0)
            {
                _item.TheId.FindMe<UseEmptyCupAled>().Play();
            }
            else
            {
                var aledParams = new AledAnimatorParams();
                aledParams.TheAnimator = Finder.FindId<AledItemId>().GenericItem.GetAnimator();
                // EnglishMug is false here, presumably selecting this mug's variant in Aled's
                // animator parameters.
                aledParams.EnglishMug = false;

                var useableItem = _item.TheUseableItem;

                useableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action>
                {
                    () =>
                    {
                        // The hand cup is reset before it is set, so the cup state is cleared
                        // first and then applied again.
                        aledParams.ResetHandCup();
                        aledParams.SetHandCup();
                        Finder.FindMe<AledMugFullOnAled>().Play();
                    }
                };
                
                _item.TheMugTaskGenerator.UseOnAled(_item, useableItem, x);
            }
        });
    }
}
