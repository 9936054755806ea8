/*
 * Scene bootstrap that builds the OutsideImperialise context in Awake. In Start it initialises the
 * game session and creates a GameSignalRunner over the pausable signals, which it then pumps from
 * Update and LateUpdate.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Calratec;
using Calratec.InputManager.Model;
using Beldetra.Story.Model;

public class OutsideImperialiseBootstrap : ContextView
{
    #region Attribute injections
    [Inject]
    public IStoryManager StoryManager { get; set; }

    [Inject]
    public GameSessionController TheGameSessionController { get; set; }

    [Inject]
    public IInputTypeModel TheInputType { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.GDC.MouseCursorSelector TheMouseCursorSelector { get; set; }

    [Inject]
    public PauseableSignals ThePauseableSignals { get; set; }

    #endregion

    private GameSignalRunner _signalRunner;

    void Awake()
    {
        Init();
    }

    public void Init()
    {
        InitContext();
    }

    public void InitContext()
    {
        context = new OutsideImperialiseContext(this);
    }

    /// <summary>
    /// Relies on the injected controller and signals being set by the time Start runs.
    /// _signalRunner exists only from this point, and Unity calls Start before the first Update.
    /// </summary>
    void Start()
    {
        TheGameSessionController.Init();
        _signalRunner = new GameSignalRunner(ThePauseableSignals);
    }

    void Update()
    {
        _signalRunner.Update();
    }

    void LateUpdate()
    {
        _signalRunner.LateUpdate();
    }


}
