/*
 * Routes the five default-dialogue signals to the DefaultDialogues view. OnRegister adds one
 * handler per signal and OnRemove removes the same method groups, so the view reacts only while it
 * is registered. Each handler calls the matching view method, which plays that tree.
 */
using strange.extensions.mediation.impl;
namespace Calratec.Dialog
{
    public class DefaultDialogueMediator : Mediator
    {
        [Inject]
        public DefaultDialogues view { get; set; }

        [Inject]
        public DialogSignals dialogSignals { get; set; }

        public override void OnRegister()
        {
            dialogSignals.PlayDefaultExamine.AddListener(PlayExamine);
            dialogSignals.PlayDefaultInteract.AddListener(PlayInteract);
            dialogSignals.PlayDefaultTalk.AddListener(PlayTalk);
            dialogSignals.PlayDefaultUse.AddListener(PlayUse);
            dialogSignals.PlayNoItemUse.AddListener(NoItemUse);
        }

        /// <summary>
        /// Removal must name the same methods that were added; a handler left attached would keep
        /// calling the view after it is removed.
        /// </summary>
        public override void OnRemove()
        {
            dialogSignals.PlayDefaultExamine.RemoveListener(PlayExamine);
            dialogSignals.PlayDefaultInteract.RemoveListener(PlayInteract);
            dialogSignals.PlayDefaultTalk.RemoveListener(PlayTalk);
            dialogSignals.PlayDefaultUse.RemoveListener(PlayUse);
            dialogSignals.PlayNoItemUse.RemoveListener(NoItemUse);
        }

        void PlayExamine()
        {
            view.OnDefaultExamine();
        }

        void PlayInteract()
        {
            view.OnDefaultInteract();
        }

        void PlayTalk()
        {
            view.OnDefaultTalk();
        }

        void PlayUse()
        {
            view.OnDefaultUse();
        }

        void NoItemUse()
        {
            view.OnNoItemUse();
        }
    }
}
