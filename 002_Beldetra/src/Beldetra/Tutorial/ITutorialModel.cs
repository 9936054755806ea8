/*
 * Receives the whole set of tutorial texts through SetTutorialText.
 */
namespace Beldetra.Tutorial
{
    public interface ITutorialModel
    {
        void SetTutorialText(AllTutorialTexts texts);
    }
}
