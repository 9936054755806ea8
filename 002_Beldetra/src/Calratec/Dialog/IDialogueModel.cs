using Calratec.DialogueTrees;
using Calratec.InputManager;

namespace Calratec.Dialog
{
    /// <summary>
    /// AllowSkip and AllowMovement are settable, while AllowCancel, IsPlaying, IsChoice and
    /// WaitingForChoice are read-only to callers.
    /// </summary>
    public interface IDialogueModel
    {
        bool IsPlaying { get; }
        bool IsChoice { get; }

        /// <summary>
        /// Whether to allow the player to move during dialogue
        /// </summary>
        bool AllowMovement { get; set; }
        
        /// <summary>
        /// Whether to allow the player to skip the current dialogue
        /// </summary>
        bool AllowSkip { get; set; }

        /// <summary>
        /// Whether to allow the player to cancel the current dialogue
        /// </summary>
        bool AllowCancel { get; }

        /// <summary>
        /// Whether or not dialogue is currently waiting for a choice results
        /// </summary>
        bool WaitingForChoice { get; }

        /// <summary>
        /// The currently selected option that appears on dialogue screen
        /// </summary>
        int SelectedOption { get; set; }
								/// <summary>
								/// ForceStopAllDialogue is separate from EndDialogue and covers all
								/// dialogue, not one tree.
								/// </summary>
								void ForceStopAllDialogue();

        /// <summary>
        /// Takes the tree to run. That tree's own AllowSkip and AllowCancel are read-only.
        /// </summary>
        void StartDialogue(IDialogueTree dialogueTree);
        void EndDialogue();

        /// <summary>
        /// These lock and unlock calls are explicit and separate from the AllowMovement flag.
        /// </summary>
        void LockMovement();
        void UnlockMovement();

        /// <summary>
        /// Event invoked by control manager on move
        /// </summary>
        /// <param name="control">control containing request info</param>
        void OnMove(ITwoAxisControl control);

        /// <summary>
        /// Moves the focused option up 1 index
        /// </summary>
        void MoveUp();

        /// <summary>
        /// Moves the focused option down 1 index
        /// </summary>
        void MoveDown();

        /// <summary>
        /// Forces a choice wheel window to open readying the player for next dialogue
        /// </summary>
        /// <param name="choice">choice to display</param>
        void DisplayOptions(IChoice choice);

        /// <summary>
        /// Selects the currently hovered over option
        /// </summary>
        void Select();
    }
}
