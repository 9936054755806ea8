using Calratec;
using Calratec.InputManager.Model;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using Beldetra.Refactored;
using strange.extensions.injector.api;
using UnityEngine;

/// <summary>
/// Especially made for the Ps4Saver test, which tests out different methods of loading and saving data onto a Ps4.
/// </summary>
class BeldetraSaveTestContext : SignalContext
{
    public BeldetraSaveTestContext(MonoBehaviour mono) : base(mono) {
    }

    protected override void mapBindings() {

        base.mapBindings();
        new InitializerBindingsMapper(injectionBinder).ResolveBindings();

        injectionBinder.Bind<Calratec.InputManager.Model.IInputTypeModel>().To<FakeInputTypeModel>().ToSingleton();
        injectionBinder.Bind<Calratec.ISceneLoader>().To<FakeSceneLoader>().ToSingleton();
        injectionBinder.Bind<Beldetra.Story.Model.IStoryManager>().To<FakeStoryManager>().ToSingleton();
        injectionBinder.Bind<IStoryRecapManager>().To<FakeStoryRecapManager>().ToSingleton();
        injectionBinder.Bind<Beldetra.InteractionWheel.IWheelGameMachine>().To<FakeWheelGameMachine>().ToSingleton();

        // These concrete types are bound to themselves as singletons, so every injection point
        // receives the same instance.
        injectionBinder.Bind<PlayerSignals>().ToSingleton();
        injectionBinder.Bind<Beldetra.Story.StorySignals>().ToSingleton();
        injectionBinder.Bind<GameSaveStateHandler>().ToSingleton();
        injectionBinder.Bind<InputActionPersister>().ToSingleton();
        injectionBinder.Bind<OptionsActionPersister>().ToSingleton();


        // Created here and bound by value under the name "SceneActionPersister"; only injections
        // that request that name receive this instance.
        var actionPersister = new ActionPersister();
        injectionBinder.Bind<ActionPersister>().ToValue(actionPersister).ToName("SceneActionPersister");
        injectionBinder.Bind<GameSessionController>().ToSingleton();
    }
}

//  <<<<<---------- FAKE CLASSES

class FakeWheelGameMachine : IWheelGameMachine {
    /// <summary>
    /// Creates the state-change signal up front so listeners can subscribe. Every boolean state
    /// property stays false because nothing in this class sets it.
    /// </summary>
    public FakeWheelGameMachine() {
        WheelStateChanged = new strange.extensions.signal.impl.Signal<WheelStateChangeData>();
    }

    public bool ButtonActive { get; private set; }
    public bool CollectItems { get; private set; }
    public bool ShowExitButton { get; private set; }
    public bool WheelOpen { get; private set; }
    public bool PlayerInteracting { get; private set; }
    public bool PlayerNormal { get; private set; }
    public bool HasItem { get; private set; }
    public bool IsInInventory { get; private set; }
    public bool IsLoading { get; private set; }
    public bool IsInDialogue { get; private set; }

    public strange.extensions.signal.impl.Signal<WheelStateChangeData> WheelStateChanged { get; private set; }
}

public class FakeInputTypeModel : IInputTypeModel {
    public InputType InputType { get; set; }
    public strange.extensions.signal.impl.Signal<InputType> OnInputTypeChanged { get; private set; }

    public bool IsPlaystation() {
        throw new System.NotImplementedException();
    }

    public void SwitchToPSController() {
        throw new System.NotImplementedException();
    }

    public void SwitchToXboxController() {
        throw new System.NotImplementedException();
    }
}

public class FakeSceneLoader : ISceneLoader {
    public void Load(Levels newSceneName) {
        Debug.Log("Load");
    }

    public void Load(LoadingOptions options) {
        throw new System.NotImplementedException();
    }

    public void SetTransitionColor(Color color) {
        throw new System.NotImplementedException();
    }

    public void ConfirmActivation() {
        throw new System.NotImplementedException();
    }

    public void ActivateLevel() {
        throw new System.NotImplementedException();
    }

    public void ShowBlackScreen() {
        throw new System.NotImplementedException();
    }

    public void HideLoadingScreen() {
        throw new System.NotImplementedException();
    }

    public bool LoadInProgress() {
        throw new System.NotImplementedException();
    }

    public bool LoadingComplete() {
        throw new System.NotImplementedException();
    }
}

public class FakeStoryRecapManager : IStoryRecapManager {

    public FakeStoryRecapManager() {

    }

    public void LoadStarted() {
        Debug.Log("LoadStarted");
    }

    public bool ShowStoryNotifications { get; private set; }

    public void StoryTreeInit() {
        throw new System.NotImplementedException();
    }

    public void StoryTreeLoadFinished() {
        throw new System.NotImplementedException();
    }
}
