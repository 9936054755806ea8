/*
 * Contract for the skip-and-cancel menu model, which is polled through Update.
 */
namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model
{
    public interface IUIModel
    {
        void Skip();
        void Cancel();
        void Reset();
        void Update();
    }
}
