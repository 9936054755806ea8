/*
 * Story entry with an id and per-language title and recap text.
 */
using Calratec.Dialog;

public interface IStoryMetadata
{
    string Id { get; }
    DialogDisplay Title { get; }
    DialogDisplay Recap { get; }

    string GetTitle(Calratec.Dialog.Language language);    
    string GetRecap(Calratec.Dialog.Language language);
}
