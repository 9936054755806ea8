/*
 * Identifies the cow object and drives its animator state machine every frame. After injection, it
 * hands itself to the injected CowAE and initialises that handler; in Start, it builds the
 * AnimatorMachine from the cached Animator and the states listed by AnimatorSignals.
 */
using UnityEngine;
using Beldetra.Common;
using Assets.Beldetra.IoC.Cinema.Common;

public class CowId : Id
{
    private Animator _animator = null;
    public AnimatorMachine TheAnimatorMachine;
    public CowAnimatorSignals AnimatorSignals = new CowAnimatorSignals();

    [Inject]
    public AddCameraShake shakeSignal { get; set; }
    [Inject]
    public CowAE cowAe { get; set; }
    
    public Animator GetAnimator
    {
        get
        {
            if (_animator == null)
            {
                _animator = GetComponent<Animator>();
            }

            return _animator;
        }
    }

    public void Start()
    {
        TheAnimatorMachine = new AnimatorMachine(GetAnimator, AnimatorSignals.GetStateList());
    }

    [PostConstruct]
    public void OnConstruct()
    {
        cowAe.cow = this;
        cowAe.Init();
    }

    /// <summary>
    /// Update and LateUpdate depend on Start having created TheAnimatorMachine.
    /// </summary>
    public void Update()
    {
        TheAnimatorMachine.Update();
    }
    public void LateUpdate()
    {
        TheAnimatorMachine.LateUpdate();
    }
}
