
/*
 * Spins this object around its local x axis after the screwdriver TurnOn signal and stops on
 * TurnOff.
 */
using UnityEngine;
using Calratec;
using Calratec.InputTest;

public class ScrewdriverPower : Id
{
    SignalHandler _signalHandler;

    [Inject]
    public ScrewdriverSignals TheSignals {get;set;}

    [PostConstruct]
    public void OnConstruct()
    {
        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal(TurnOn, TheSignals.TurnOn);
        _signalHandler.AddActionToSignal(TurnOff, TheSignals.TurnOff);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if(_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    bool _on;

    void TurnOn()
    {
        _on = true;
    }

    void TurnOff()
    {
        _on = false;
    }

    void Update()
    {
        if(_on)
        {
            // 1440 degrees per second is four turns a second; with a 0.0167 s frame that is about
            // 24 degrees per frame.
            transform.Rotate(Vector3.right, Time.deltaTime * 1440 * 1.0f);
        }
    }
}
