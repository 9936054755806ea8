/*
 * A dialogue tree owner that assigns the Xbox tree as its behaviour on start.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class TutorialFlappingTree : DTOwner
    {
        public DialogueTree Xbox;
        public DialogueTree PS4;
        protected override void OnStart()
        {
            behaviour = Xbox;
        }
    }
}
