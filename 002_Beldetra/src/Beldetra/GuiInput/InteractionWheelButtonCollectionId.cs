/*
 * Extends the device button prompts with a tutorial text that is shown only for controller input,
 * and only until the GetTea story state is complete.
 */
using Calratec.InputManager.Model;
using Beldetra.Common;
using Beldetra.Story;
using Beldetra.Story.Model;

namespace Beldetra.GuiInput
{
    public class InteractionWheelButtonCollectionId : ButtonCollectionId
    {
        #region ..Variables

        private TutorialTextOnButtonId _tutorialText;

        #endregion

        [Inject] public IStoryManager TheStoryManager { get; set; }


        public override void Init()
        {
            // Found before base.Init because base.Init calls RefreshButtons, which reads
            // _tutorialText.
            _tutorialText = this.FindMe<TutorialTextOnButtonId>();

            base.Init();
        }

        protected override void RefreshButtons()
        {
            base.RefreshButtons();

            // Optional. For example, XboxController input with GetTea unfinished shows the text,
            // while keyboard input or a finished GetTea hides it.
            if (_tutorialText != null)
                _tutorialText.gameObject.SetActive(NowInputType == InputType.XboxController &&
                                                   !TheStoryManager.isStateComplete(StoryStates.GetTea));
        }
    }
}
