/*
 * Playable dialogue graph: Play starts it, optionally from a normalized time, and Cancel or
 * ForceStop halts it. AllowSkip, AllowCancel and isRunning report its state.
 */
using NodeCanvas.Framework.Internal;

namespace Calratec.Dialog
{
    public interface IDialogueTree
    {
        IDialogueTree Graph { get; }

        void Play();
        void Play(float normalizedTime);
        void Cancel();
        void ForceStop();
        bool AllowSkip { get; }
        bool AllowCancel { get; }
        bool isRunning { get; }

        BlackboardSource LocalBlackboard { get; }
    }
}
