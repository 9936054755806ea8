/*
 * Per-object dialogues. Each Play method plays this object's own tree of that kind. When none was
 * found, it dispatches the matching DialogSignals default signal so DefaultDialogues can respond
 * instead. Init must run before the Play methods, because until then every tree field is null and
 * each call falls back to the default.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Beldetra.Common;
using strange.extensions.mediation.impl;

namespace Beldetra.Dialogue
{
    public class ItemDialogue : View, IItemDialogue
    {
        private UseDialogueTree useDialogueTree;
        private ExamineDialogueTree examineDialogueTree;
        private TalkDialogueTree talkDialogueTree;
        private InteractDialogueTree interactDialogueTree;
        private NoCombineDialogue noCombineDialogueTree;

        [Inject]
        public DialogSignals DialogSignals { get; set; }
        
        public IDialogueTree UseTree => useDialogueTree;
        
        public IDialogueTree NoCombine => noCombineDialogueTree;
        public IDialogueTree ExamineTree => examineDialogueTree;
        public IDialogueTree TalKTree => talkDialogueTree;
        public IDialogueTree InteractTree => interactDialogueTree;

        public void PlayUse()
        {
            if (UseTree != null)
                UseTree.Play();
            else
                DialogSignals.PlayDefaultUse.Dispatch();
        }

        /// <summary>
        /// Example: an item with no NoCombineDialogue dispatches PlayNoCombine. DefaultDialogues
        /// then plays its own no-combine tree or, lacking that, its use tree.
        /// </summary>
        public void PlayNoCombine()
        {
            if (NoCombine != null)
                NoCombine.Play();
            else
                DialogSignals.PlayNoCombine.Dispatch();
        }

        public void PlayTalk()
        {
            if (TalKTree != null)
                TalKTree.Play();
            else
                DialogSignals.PlayDefaultTalk.Dispatch();
        }

        /// <summary>
        /// Plays the interact tree from its start, at normalized time 0.
        /// </summary>
        public void PlayInteract()
        {
            PlayInteract(0);
        }

        public void PlayInteract(float normalizedTime)
        {
            if (InteractTree != null)
                InteractTree.Play(normalizedTime);
            else
                DialogSignals.PlayDefaultInteract.Dispatch();
        }

        public void PlayExamine()
        {
            if (ExamineTree != null)
                ExamineTree.Play();
            else
                DialogSignals.PlayDefaultExamine.Dispatch();
        }
        
        /// <summary>
        /// No tree is looked up for this case; the default no-item dialogue is always requested.
        /// </summary>
        public void PlayNoItemUse()
        {
                DialogSignals.PlayNoItemUse.Dispatch();
        }

        public void Init()
        {
            useDialogueTree = this.FindMe<UseDialogueTree>();
            noCombineDialogueTree = this.FindMe<NoCombineDialogue>();
            examineDialogueTree = this.FindMe<ExamineDialogueTree>();
            talkDialogueTree = this.FindMe<TalkDialogueTree>();
            interactDialogueTree = this.FindMe<InteractDialogueTree>();
        }
    }
}
