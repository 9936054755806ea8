/*
 * Dialogue-tree condition that asks the story manager about one story state. With progress Active
 * it tests whether the state is active, and with Finished whether it is complete. The manager is
 * fetched lazily from DialogueTree.StoryManager, and while it is still null the check logs an
 * error and returns false.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;
using Beldetra.Story;
using Beldetra.Story.Model;

namespace NodeCanvas.Conditions
{

    [Category("BELDETRA")]
    public class CheckStoryProgress : ConditionTask
    {
        [HideInInspector]
        public StoryStates state;

        public enum StoryProgress { Active, Finished };

        [HideInInspector]
        public StoryProgress progress;

        public IStoryManager storyManager { get; set; }

        protected override bool OnCheck()
        {
            if (storyManager == null)
            {
                BindStoryManager();
            }
            if (storyManager != null)
            {
                if (progress == StoryProgress.Active)
                {
                    return (storyManager.isStateActive(state));
                }
                else
                {
                    return (storyManager.isStateComplete(state));
                }
            }
            UnityEngine.Debug.LogError("StoryManager Null");
            return false;
        }

        void BindStoryManager()
        {
            storyManager = Calratec.DialogueTrees.DialogueTree.StoryManager;
        }

        protected override string info
        {
            // Shown in the graph as the quoted state description followed by the progress, e.g.
            // 'description' Finished.
            get { return "'" + state.GetDescription() + "' " + progress; }
        }
    }
}
