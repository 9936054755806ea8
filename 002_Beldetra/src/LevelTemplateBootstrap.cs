/*
 * Bootstraps the level-template scene. The view creates its context in Awake. Start initializes
 * the session controller and builds a signal runner, which Update and LateUpdate then pump each
 * frame. The context registers singletons, a named scene persister and view mediators, and injects
 * the persister only after the base bindings exist. That persister chains the file persister and
 * the level-template persistence.
 */
using Assets.Beldetra.IoC.Cinema.Commands;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Calratec;
using Beldetra.Common;
using Beldetra.Story.Model;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Assets.Beldetra.IoC.GDC;
using Assets.Beldetra.IoC.Tutorials;
using Calratec.InputManager.Model;
using Refactor.Context;
using Beldetra.ItemCollector;
using Beldetra.ItemNameDisplay;
using Beldetra.GuiInput;
using System.Collections.Generic;
using Beldetra.Tutorial;
using Assets.Beldetra.IoC.GDC.ItemText;
using Assets.Beldetra.IoC.Tutorials._View;

public class LevelTemplateBootstrap : ContextView
{
    GameSignalRunner _signalRunner;
	
    [Inject]
    public IStoryManager StoryManager
    {
        get;
        set;
    }

    [Inject]
    public GameSessionController TheGameSessionController
    {
        get;
        set;
    }
    
    [Inject]
    public IInputTypeModel TheInputType
    {
        get;
        set;
    }
    
    [Inject]
    public MouseCursorSelector TheMouseCursorSelector
    {
        get;
        set;
    }

    [Inject]
    public PauseableSignals ThePauseableSignals
    {
        get;
        set;
    }

    /// <summary>
    /// Creating the context here, before Start, lets the injected properties used in Start be
    /// filled first.
    /// </summary>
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
        context = new LevelTemplateContext(this);
    }
    
    void Start()
	{
		TheGameSessionController.Init();
        // Update and LateUpdate use this runner, so they depend on Start having run, which Unity
        // guarantees before the first Update.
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

public class LevelTemplateContext : BeldetraContext
{
    public LevelTemplateContext(MonoBehaviour contextView) : base(contextView)
    {
    }

    protected override void mapBindings()
    {
        IInjectionBinder injector = injectionBinder;
        
        injector.Bind<PlayerItemCollectorSignals>().ToSingleton();
        injector.Bind<ItemNameDisplaySignals>().ToSingleton();
        injector.Bind<MouseDestinationDisplaySignals>().ToSingleton();

        injector.Bind<LevelTemplateActionPersistence>().ToSingleton();
        // Built with new rather than by the injector, so its injected properties are filled only
        // by the explicit Inject call after base.mapBindings.
        var actionPersitsance = new LevelTemplatePersister();

        injector.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();
        injector.Bind<ITutorialModel>().To<DefaultTutorialModelImpl>().ToSingleton();
        // Bound by value under the name "SceneActionPersister", so every request for that name
        // gets this one instance.
        injector.Bind<ActionPersister>().ToValue(actionPersitsance).ToName("SceneActionPersister");
        
        base.mapBindings();
        
        mapInsideImperilise();

        // Done after base.mapBindings so the persister's injected properties can resolve bindings
        // registered there.
        injectionBinder.injector.Inject(actionPersitsance);

        injector.Bind<DisplayItemText>().ToSingleton();
        injector.Bind<ShowTutorialMessage>().ToSingleton();
        injector.Bind<ClearTutorialMessages>().ToSingleton();

        mediationBinder.BindView<ItemTextView>().ToMediator<ItemTextMediator>();
        mediationBinder.BindView<TutorialTextView>().ToMediator<TutorialTextMediator>();

        // string.Empty's runtime type is System.String, so each pass binds that type to the empty
        // string; the loop variable is not read.
        foreach (var binding in bindings)
        {
            System.String t = string.Empty;
            injectionBinder.Bind(t.GetType()).ToValue(t);
        }
    }

    void mapInsideImperilise()
    {
        mediationBinder.Bind<Calratec.InputManager.GUI.VirtualStick.VirtualStickView>()
            .To<Assets.Beldetra.IoC.Inputs._View.BeldetraVirtualStickMediator>();
    }
}

public class LevelTemplatePersister : ActionPersister
{
    public LevelTemplatePersister()
    {
    }

    [Inject]
    public FileActionPersister TheFileActionPersister
    {
        get;
        set;
    }

    [Inject]
    public LevelTemplateActionPersistence TheLevelTemplateActionPersistence
    {
        get;
        set;
    }

    [PostConstruct]
    public void OnConstruct()
    {
        // The list holds the file persister first, then the level-template persistence.
        Persisters = new List<ActionPersister>()
        {
            TheFileActionPersister,
            TheLevelTemplateActionPersistence
        };
    }
}
