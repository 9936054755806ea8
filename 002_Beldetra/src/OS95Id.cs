/*
 * A screen object driven by three dialogue signals: error and internet set animator triggers, and
 * copy sets the Copying bool. Each first activates the game object so its animator can run.
 * Copying maps directly onto the animator bool, and SaveDriversTask clears it at the end of its
 * sequence. Subscriptions made after injection are removed on destroy.
 */
using UnityEngine;
using Calratec;
using Calratec.DialogueTrees;

public class OS95Id : Id {
    SignalHandler _signalHandler;
    Animator _animator;

    public OS95Id()
    {
    }

    [Inject]
    public DialogueSignalNodeSignals DialogueSignals {get;set;}

    [PostConstruct]
    public void Onconstruct()
    {
        // Cached here; the handlers below and Copying all need an Animator on this object.
        _animator = GetComponent<Animator>();

        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal<System.Action>(PlayError, DialogueSignals.ComputerError);
        _signalHandler.AddActionToSignal<System.Action>(PlayInternet, DialogueSignals.ComputerInternet);
        _signalHandler.AddActionToSignal<System.Action>(PlayCopy, DialogueSignals.ComputerCopy);
    }

    protected override void OnDestroy()
    {
        if(_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
        base.OnDestroy();
    }

    private void PlayError(System.Action callback)
    {
        gameObject.SetActive(true);
        _animator.SetTrigger("Error");
    }

    private void PlayInternet(System.Action callback)
    {
        gameObject.SetActive(true);
        _animator.SetTrigger("Internet");
    }

    private void PlayCopy(System.Action callback)
    {
        gameObject.SetActive(true);
        Copying = true;
    }

    public bool Copying
    {
        get
        {
            return _animator.GetBool("Copying");
        }
        set
        {
            _animator.SetBool("Copying", value);
        }
    }

}
