/*
 * Defines the park gate as a metal interactive item whose special state is Closed (0) or Open (1).
 * After injection the item initialises ParkGateAE and follows the engineering cinema signals:
 * entering shows the sparks and reapplies an open state, and exiting hides them. Opening the gate,
 * whether live or from a save, removes its nav obstacle, animates it, records Open and disables
 * its colliders.
 */
using System;
using UnityEngine;

using Calratec;
using Calratec.DialogueTrees;

using BGLog = BGLogging.BGLog;


using Beldetra.Player.UseEvent;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Refactored;
using Beldetra.InteractiveItem;
using Beldetra.Inventory;
using Beldetra.ItemCollector;

using strange.extensions.signal.impl;

[ItemFactoryLinkUpAttribute(typeof(ParkGateItem), typeof(ParkGateFactory))]
[ItemFactoryLinkUpAttribute(Beldetra.Loader.Levels.InsideImperialise, typeof(ParkGateItem), typeof(ParkGateFactory))]
public class ParkGateItemId : GenericItemId<ParkGateItem>
{
    public enum SpecialStates
    {
        Closed = 0,
        Open = 1
    }

    public DTOwner ScreamDialogue;
}


public class ParkGateFactory : IItemFactory
{
    private readonly ParkGateItem _item;

    public ParkGateFactory(ParkGateItem item)
    {
        _item = item;

    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Gate".ToUpper();

        _item.IsMetal = true;


        // ExitEng here hides the sparks until the engineering cinema's enter signal shows them.
        _item.ExitEng();
    }

    public void MakePostItems()
    {

    }


    public void MakePostLoad()
    {

    }
}

public class ParkGateItem : InteractiveItem
{
    [Inject]
    public PlayerItemCollectorSignals TheItemCollectorSignals { get; set; }
    [Inject]
    public EngineeringCinemaSignals EngineeringSignals { get; set; }
    [Inject]
    public ParkGateAE GateAE { get; set; }
    SignalHandler _signalHandler;

    GateSparks _gateSparks;

    /// <summary>
    /// Found through TheId on first use and cached; it returns null while TheId is null or no
    /// GateSparks is found.
    /// </summary>
    GateSparks GateSparks
    {
        get
        {
            if (TheId != null)
            {
                if (_gateSparks == null)
                    _gateSparks = TheId.FindMe<GateSparks>();
            }

            return _gateSparks;
        }
    }

    [PostConstruct(4)]
    public void OnConstruct()
    {
        GateAE.Init();

        _signalHandler = new SignalHandler();



        _signalHandler.AddActionToSignal(EnterEng, EngineeringSignals.OnEnter);
        _signalHandler.AddActionToSignal(ExitEng, EngineeringSignals.OnExit);
    }

    [Deconstruct]
    public void Deconstruct()
    {
        if(_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    public void EnterEng()
    {
        if(GateSparks != null)        
            GateSparks.gameObject.SetActive(true);        

        // Only Open is acted on, so an open gate is put into its opened pose again each time the
        // engineering cinema is entered; Closed does nothing.
        switch(SpecialState)
        {
            case(int)ParkGateItemId.SpecialStates.Open:
                OpenGate(true);
                break;
        }
    }
    public void Scream()
    {
        ((ParkGateItemId)TheId).ScreamDialogue.Play();
    }
    public void ExitEng()
    {
        if (GateSparks != null)
            GateSparks.gameObject.SetActive(false);

    }
    public override void SetFromSpecialSave(int saveItemState)
    {
        switch(saveItemState)
        {
            case (int)ParkGateItemId.SpecialStates.Open:
                OpenGate(true);
                break;
        }
    }

    public void OpenGate(bool instant = false)
    {
        TheId.FindId<GateId>().SwingOpen();

        // Example: an instant open, such as a save restore, with the animator not in "open" jumps
        // straight to "opened". A live open, or an instant one while "open" is the current state,
        // sets the OpenGate trigger instead.
        if (instant && !this.GetAnimator().GetCurrentAnimatorStateInfo(0).IsName("open"))
        {
            this.GetAnimator().Play("opened");
        }
        else
        {
            this.GetAnimator().SetTrigger("OpenGate");
        }

        SpecialState = (int)ParkGateItemId.SpecialStates.Open;
        RemoveCollector();

        // Only a live opening asks the item collector to clear and recollect items, after the
        // colliders above have been disabled.
        if(!instant)
        {
            TheItemCollectorSignals.ClearAndRecollectItems.Dispatch();
        }
    }

    /// <summary>
    /// Disables both the item collider and the clickable view's collider, so the gate's interaction
    /// and click colliders stay off from then on.
    /// </summary>
    void RemoveCollector()
    {
        Collider col = TheId.FindId<ItemColliderId>().GetComponent<Collider>();
        col.enabled = false;
        TheId.FindMe<Calratec.InputManager._View.ClickableView>().GetComponent<Collider>().enabled = false;
    }
}
