/*
 * Sets up a StrangeIoC context for a dialogue test scene. The bootstrap view creates the context
 * in Awake. The context's mapBindings adds signals, models, view–mediator pairs and a
 * skip-and-cancel menu command on top of the base Calratec bindings. It then builds an input
 * context and a story manager by hand and injects them. A test view in the same file shows a story
 * state and dispatches ProgressStorySignal with that state when clicked, so a scene can push story
 * progress without running a dialogue.
 */
using Calratec.Dialog;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace Calratec.Dialogue.Test
{
    public class DialogueTestBootstrap : ContextView
    {
        /// <summary>
        /// Awake runs before Start on this object, so the context exists before Start-time setup
        /// here.
        /// </summary>
        private void Awake()
        {
            context = new DialogueTestContext(this);
        }
    }

    public class DialogueTestContext : CalratecContext
    {
        public DialogueTestContext(UnityEngine.MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            // Base bindings are mapped first, and the test bindings below are layered on top of
            // them.
            base.mapBindings();
            // This is a named binding. A consumer must request ReminderDelayTime under the
            // DialogueTypes.ReminderDelayTime name to receive the value 5.
            injectionBinder.Bind<ReminderDelayTime>().ToValue(new ReminderDelayTime(5f)).ToName(DialogueTypes.ReminderDelayTime);
            // Signals are bound as singletons, so every consumer shares one instance and a
            // dispatch reaches all listeners.
            injectionBinder.Bind<Assets.Beldetra.IoC.DialogInputSignals>().ToSingleton();
            injectionBinder.Bind<DialogSignals>().ToSingleton();
            injectionBinder.Bind<IDialogueModel>().To<DialogueModelImpl>().ToSingleton();


            // Each view of the paired type gets its own mediator of the listed type when it
            // registers with the context.
            mediationBinder.BindView<LipSyncView>().To<LipSyncMediator>();
            mediationBinder.BindView<DialogueAnimationView>().To<DialogueAnimationMediator>();
            mediationBinder.BindView<TextRenderView>().To<TextRenderMediator>();
            mediationBinder.BindView<DefaultDialogues>().To<DefaultDialogueMediator>();
            // DTOwner views are mediated through the IDialogueTree abstraction, so
            // DialogueTreeMediator receives the view as IDialogueTree.
            mediationBinder.BindView<Calratec.DialogueTrees.DTOwner>().ToAbstraction<IDialogueTree>().ToMediator<DialogueTreeMediator>();
            #region TestMenu
            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowSkipAndCancelMenu>().ToSingleton();
            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.UpdateSkipAndCancelMenu>().ToSingleton();

            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowExamineMenu>().ToSingleton();
            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.HideExamineMenu>().ToSingleton();

            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowExitMenu>().ToSingleton();
            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.HideExitMenu>().ToSingleton();

            injectionBinder.Bind<Beldetra.Story.ProgressStorySignal>().ToSingleton();
            
            injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model.IUIModel>().To
                <Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model.UIModelImpl>().ToSingleton();

            // This signal is also bound above as an injectable singleton. Dispatching it runs
            // UIUpdateCommand, and command instances are reused from a pool.
            commandBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.UpdateSkipAndCancelMenu>().To
                <Assets.Beldetra.IoC.UI.SkipAndCancelMenu.Commands.UIUpdateCommand>().Pooled();
            #endregion
            
            // The input context is created and injected by hand but never bound, so nothing else
            // can have it injected. Injection at this point sees only the bindings made above and
            // in the base.
            var dfCtxInfo = new Beldetra.Dialog.DialogInputContext();
            injectionBinder.injector.Inject(dfCtxInfo);

            // The story manager is bound by value before it is injected. Every consumer of
            // IStoryManager therefore gets this one instance, with its own dependencies filled.
            Beldetra.Story.Model.IStoryManager sm = new Beldetra.Story.Model.Impl.StoryManagerImpl();
            injectionBinder.Bind<Beldetra.Story.Model.IStoryManager>().ToValue(sm);
            injectionBinder.injector.Inject(sm);
        }
    }
}

namespace Calratec.Test
{
    using NodeCanvas.DialogueTrees;
    using NodeCanvas.Framework;
    using ParadoxNotion;
    using ParadoxNotion.Design;
    using Beldetra.Common;
    using Beldetra.Story;
    using UnityEngine;
    using Graph = NodeCanvas.Framework.Graph;
    using UnityEngine.UI;
    using Debug = UnityEngine.Debug;
    using UnityEngine.EventSystems;
    using Node = NodeCanvas.Framework.Node;
    using strange.extensions.context.impl;
    using strange.extensions.injector.api;
    using strange.extensions.mediation.api;
    using strange.extensions.mediation.impl;
    using strange.extensions.signal.impl;
    using strange.extensions.command.api;
    using strange.extensions.command.impl;

    /// <summary>
    /// This is a test view that shows its configured story state and sends that state on click.
    /// </summary>
    public class StoryTestScript : View, IPointerDownHandler
    {
        public StoryStates state;        
        public Text text;
        
        /// <summary>
        /// Filled by injection once the view registers with the context, and used by OnDown.
        /// </summary>
        [Inject] public ProgressStorySignal progressStorySignal { get; set; }

        protected override void OnStart()
        {
            // Shows the enum member name of the configured state.
            text.text = state.ToString();
        }

        /// <summary>
        /// Unity's event system calls this on a press over the object, which needs a raycast target
        /// to receive it.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            OnDown();
        }

        public void OnDown()
        {
            Debug.Log("Dispatch");
            // Each press sends the same configured state again on the shared story signal.
            progressStorySignal.Dispatch(state);
        }
    }
}
