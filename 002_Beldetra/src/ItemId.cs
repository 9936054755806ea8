/*
 * ItemId is the scene-side Id for an interactive item. It holds the IBeldetraItem and forwards
 * OnUpdate to it when one is set. It offers empty InitItem, InitPostLoad and InitPostItems hooks
 * for subclasses, and BasePopulate hands its injected services to a StandardItem.
 */
using System;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InteractiveItem;
using Beldetra.ItemNameDisplay;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using Object = UnityEngine.Object;

public class ItemId : Id
{
    public IBeldetraItem Item;

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public PlayerJobManager TheJobManager { get; set; }

    [Inject]
    public IStoryManager StoryManager { get; set; }

    [Inject]
    public ProgressStorySignal ProgressStory { get; set; }

    [Inject]
    public StorySignals StorySignals { get; set; }

    [Inject]
    public GameSignals theGameSignals { get; set; }

    [Inject]
    public DialogueSignalNodeSignals theDialogueSignalNodeSignals { get; set; }

    public override void Init()
    {
    }

    /// <summary>
    /// Sets the item's back-reference and copies seven injected services. StorySignals and the
    /// inventory, interaction-wheel, name-display and examined-items services are left untouched
    /// here.
    /// </summary>
    protected void BasePopulate(StandardItem item)
    {
        item.TheId = this;
        item.theDialogueSignalNodeSignals = theDialogueSignalNodeSignals;
        item.thePlayer = thePlayer;
        item.ThePlayerSignals = ThePlayerSignals;
        item.TheJobManager = TheJobManager;
        item.StoryManager = StoryManager;
        item.ProgressStory = ProgressStory;
        item.theGameSignals = theGameSignals;
    }

    /// <summary>
    /// Sets only the back-reference, so every service has to reach the item some other way.
    /// </summary>
    protected void BasePopulateNew(StandardItem item)
    {
        item.TheId = this;
    }

    public override void OnUpdate()
    {
        if (Item != null)
        {
            Item.OnUpdate();
        }
    }

    public MenuTextSO DisplayText;

    public virtual void InitItem(){}
    public virtual void InitPostLoad(){}
    public virtual void InitPostItems(){}
}
