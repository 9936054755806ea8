/*
 * Sets up the dialogue context's bindings: one dialogue signal set, one dialogue model, and
 * mediators for the lip-sync, animation and text views.
 */
using Calratec;

namespace Beldetra.Dialogue {
    public class DialogueContext : SignalContext {

        public DialogueContext(UnityEngine.MonoBehaviour contextView): base(contextView) {}

        protected override void mapBindings()
        {
            base.mapBindings();
            // CrossContext lets other contexts inject this same DialogSignals instance, so they
            // share its signals.
            injectionBinder.Bind<Calratec.Dialog.DialogSignals>().ToSingleton().CrossContext();
            injectionBinder.Bind<Calratec.Dialog.IDialogueModel>().To<Calratec.Dialog.DialogueModelImpl>().ToSingleton();
            mediationBinder.BindView<Calratec.Dialog.LipSyncView>().To<Calratec.Dialog.LipSyncMediator>();
            mediationBinder.BindView<Calratec.Dialog.DialogueAnimationView>().To<Calratec.Dialog.DialogueAnimationMediator>();
            mediationBinder.BindView<Calratec.Dialog.TextRenderView>().To<Calratec.Dialog.TextRenderMediator>();
        }
    }
}
