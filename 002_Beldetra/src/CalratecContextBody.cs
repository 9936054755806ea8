using System.Linq;
using Calratec;
using Calratec.InputManager;
using Calratec.InputManager._View;
using Calratec.InputManager.GUI;
using Calratec.InputManager.Implementations.InControlImpl;
using Calratec.InputManager.Model;
using Calratec.InputManager.Model.Impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.pool.api;
using strange.extensions.pool.impl;

/// <summary>
/// Builds all input bindings in one place so several contexts can share the setup. Call MapBindings
/// once per body instance.
/// </summary>
public class CalratecContextBody
{
    private GameInputMapImpl _gameInputMap;

    public CalratecContextBody()
    {
    }

    public GameInputMapImpl GetGameInputMap()
    {
        return _gameInputMap;
    }

    /// <summary>
    /// Each call replaces _gameInputMap with a new instance.
    /// </summary>
    public void MapBindings(ICrossContextInjectionBinder injectionBinder,
            ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {

        //The fade time for On screen displayables (such as status icons for a controller)
        injectionBinder.Bind<UIFadeTime>().ToValue(new UIFadeTime(0.1f)).ToName(UITypes.FadeTime);

        // Bound without ToSingleton, so each injection gets a new raycaster.
        injectionBinder.Bind<IInputRaycaster>().To<TouchInputRaycaster>();

        //Input Signals
        //Setting this signal dispatches a command.  Can be called via a binding
        //from the game using this system.
        injectionBinder.Bind<SetInputType>().ToSingleton();

        //Just a signal to dispatch to trigger the command.
        injectionBinder.Bind<AllInputsSignal>().ToSingleton();

        //Just a signal to dispatch to trigger the command.
        injectionBinder.Bind<LateUpdateInputs>().ToSingleton();

        //Input manager holds the state of all devices (MouseKeyboard, & Touch device) across the game.
        //The existing implementation uses InControl to do. This is where it is bound.
        injectionBinder.Bind<IInputManager>().To<InControlInputManagerImpl>().ToSingleton();

        //Input Context Manager is a centralized object that has all input contexts stored
        //within so that a context can be changed across the entire game.
        injectionBinder.Bind<IContextManager>().To<InputContextManager>().ToSingleton();

        //The input type decides whether input goes to the pointer contexts or the button contexts.
        injectionBinder.Bind<IInputTypeModel>().To<InputTypeModelImpl>().ToSingleton();

        //IInputHandler: A standard implementation of this is expected.
        //One per context.
        injectionBinder.Bind<IInputHandler>().To<PointerInputHandler<PointerEventArgs>>().ToSingleton();

        //This is the adapter that interfaces/implements a IInputHandler implementation with whatever framework
        //is handed to it.
        injectionBinder.Bind<IPointerInputContextManager<PointerEventArgs>>().To <
        PointerInputContextManagerImpl
        <PointerEventArgs>>().ToSingleton();

        //These are injected into the relevant implementation objects mapped above.
        injectionBinder.Bind<PointerInputSignals<PointerEventArgs>>().ToSingleton();
        injectionBinder.Bind<Calratec.Menu.MenuSignals>().ToSingleton();

        //This is the current map of control layout IGameInputControl objects
        //If this hasn't been set, there may be a generic prefab for each type.

        _gameInputMap = new GameInputMapImpl();
        // ToValue binds this exact instance, so injected IGameInputMap and GetGameInputMap always
        // refer to the same object.
        injectionBinder.Bind <IGameInputMap>()
            .ToValue(_gameInputMap)
            .ToSingleton();

        injectionBinder.Bind<UpdateControlLayout>().ToSingleton();

        // Pooled commands are reused between dispatches, so they must not keep state from an
        // earlier Execute.
        commandBinder.Bind<UpdateInputs>().To<UpdateInputCommand>().Pooled();

        commandBinder.Bind<SetControlLayoutSignal>().To<SetControlLayoutCommand>().Pooled();

        //InputsUpdater View is where inputs are updated.
        mediationBinder.BindView<InputsUpdaterView>().To<InputsUpdaterMediator>();

        // Views of these types get their mediator created when they register with the context.
        mediationBinder.BindView<ControlLayout>().To<ControlLayoutMediator>();

    }
}
