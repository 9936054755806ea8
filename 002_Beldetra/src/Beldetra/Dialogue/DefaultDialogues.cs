/*
 * Scene-level fallback dialogues. On awake the component takes the first dialogue tree of each
 * kind found on itself or its children. After injection it subscribes each Play method to the
 * matching signal in DialogSignals, and it removes them all on destroy. Each Play method plays its
 * tree when one was found and otherwise does nothing. The exception is PlayNoCombine, which falls
 * back to the default use dialogue. ItemDialogue dispatches these signals when an item lacks its
 * own tree.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using strange.extensions.mediation.impl;

namespace Beldetra.Dialogue
{
    public class DefaultDialogues : View, IItemDialogue
    {
        /// <summary>
        /// Each field is null when no matching component exists under this object; every Play
        /// method checks for that before playing.
        /// </summary>
        private UseDialogueTree useDialogueTree;
        private ExamineDialogueTree examineDialogueTree;
        private TalkDialogueTree talkDialogueTree;
        private InteractDialogueTree interactDialogueTree;
        private NoItemDialogueTree noItemDialogueTree;
        private NoCombineDialogue noCombineDialogueTree;
        private FirstInteractTree firstInteractTree;
        private TutorialCancelInteractTree cancelInteractTree;
        private TutorialFlappingTree flappingInteractTree;

        [Inject]
        public DialogSignals DialogSignals { get; set; }
        
        public IDialogueTree UseTree => useDialogueTree;
        public IDialogueTree NoCombine => noCombineDialogueTree;
        public IDialogueTree ExamineTree => examineDialogueTree;
        public IDialogueTree TalKTree => talkDialogueTree;
        public IDialogueTree InteractTree => interactDialogueTree;
        public IDialogueTree NoItemTree => noItemDialogueTree;
        public IDialogueTree FirstInteractTree => firstInteractTree;
        public IDialogueTree CancelInteractTree => cancelInteractTree;
        public IDialogueTree FlappingInteractTree => flappingInteractTree;

        public void PlayUse()
        {
            if (UseTree != null) UseTree.Play();
        }

        /// <summary>
        /// Without a NoCombineDialogue, this dispatches PlayDefaultUse, which reaches the PlayUse
        /// listener this component subscribed, so the use tree plays instead. If that tree is
        /// missing too, nothing plays.
        /// </summary>
        public void PlayNoCombine()
        {
            if (NoCombine != null)
                NoCombine.Play();
            else
                DialogSignals.PlayDefaultUse.Dispatch();
        }

        public void PlayTalk()
        {
            if (TalKTree != null) TalKTree.Play();
        }

        public void PlayInteract()
        {
            if (InteractTree != null) InteractTree.Play();
        }

        public void PlayExamine()
        {
            if (ExamineTree != null) ExamineTree.Play();
        }

        public void PlayNoItem()
        {
            if (NoItemTree != null) NoItemTree.Play();
        }

        public void PlayFirstInteract()
        {
            if (FirstInteractTree != null)
                FirstInteractTree.Play();
        }
        
        public void PlayCancelInteractTree()
        {
            if (CancelInteractTree != null)
                CancelInteractTree.Play();
        }
        
        public void PlayFlappingInteractTree()
        {
            if (FlappingInteractTree != null)
                FlappingInteractTree.Play();
        }

        /// <summary>
        /// The trees are looked up once here, so a tree added under this object later is not picked
        /// up.
        /// </summary>
        protected override void OnAwake()
        {
            base.OnAwake();
            // GetComponentInChildren checks this object first, then its children, skips inactive
            // objects and returns null when nothing matches.
            useDialogueTree = GetComponentInChildren<UseDialogueTree>();
            noCombineDialogueTree = GetComponentInChildren<NoCombineDialogue>();
            examineDialogueTree = GetComponentInChildren<ExamineDialogueTree>();
            talkDialogueTree = GetComponentInChildren<TalkDialogueTree>();
            interactDialogueTree = GetComponentInChildren<InteractDialogueTree>();
            noItemDialogueTree = GetComponentInChildren<NoItemDialogueTree>();
            firstInteractTree = GetComponentInChildren<FirstInteractTree>();
            cancelInteractTree = GetComponentInChildren<TutorialCancelInteractTree>();
            flappingInteractTree = GetComponentInChildren<TutorialFlappingTree>();
        }

        [PostConstruct]
        public void OnConstruct()
        {
            // Every listener added here must be removed in OnDestroy; otherwise the signals keep
            // calling this component after it is destroyed.
            DialogSignals.PlayDefaultUse.AddListener(PlayUse);
            DialogSignals.PlayNoCombine.AddListener(PlayNoCombine);
            DialogSignals.PlayDefaultExamine.AddListener(PlayExamine);
            DialogSignals.PlayDefaultTalk.AddListener(PlayTalk);
            DialogSignals.PlayDefaultInteract.AddListener(PlayInteract);
            DialogSignals.PlayNoItemUse.AddListener(PlayNoItem);
            DialogSignals.PlayFirstInteract.AddListener(PlayFirstInteract);
            DialogSignals.PlayCancelInteract.AddListener(PlayCancelInteractTree);
            DialogSignals.PlayFlappingInteract.AddListener(PlayFlappingInteractTree);
        }

        /// <summary>
        /// Removes exactly the nine listeners OnConstruct added, using the same method groups so
        /// RemoveListener matches them.
        /// </summary>
        public void OnDestroy()
        {
            DialogSignals.PlayDefaultUse.RemoveListener(PlayUse);
            DialogSignals.PlayNoCombine.RemoveListener(PlayNoCombine);
            DialogSignals.PlayDefaultExamine.RemoveListener(PlayExamine);
            DialogSignals.PlayDefaultTalk.RemoveListener(PlayTalk);
            DialogSignals.PlayDefaultInteract.RemoveListener(PlayInteract);
            DialogSignals.PlayNoItemUse.RemoveListener(PlayNoItem);
            DialogSignals.PlayFirstInteract.RemoveListener(PlayFirstInteract);
            DialogSignals.PlayCancelInteract.RemoveListener(PlayCancelInteractTree);
            DialogSignals.PlayFlappingInteract.RemoveListener(PlayFlappingInteractTree);
        }
    }
}
