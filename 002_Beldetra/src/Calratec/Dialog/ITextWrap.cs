/*
 * Wraps text either into one string or into an array of blocks.
 */
namespace Calratec.Dialog
{
    public interface ITextWrap
    {
        string WrapText(string text);
        string[] WrapTextBlocks(string text);
    }
}
