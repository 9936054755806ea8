/*
 * Selectable dialogue option with per-language text and a visited flag.
 */
namespace Calratec.Dialog
{
    public interface IOption
    {
        bool Visited { get; }
        string GetText(Language language);
        void OnSelect(int index);
    }
}
