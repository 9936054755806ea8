/*
 * Holds the current language and dispatches LanguageChanged on every set, even when the value is
 * unchanged, so listening views re-render their text.
 */
using Calratec.Dialog;
using UnityEngine;

public class LanguageModel : ILanguageModel
{
    private Language _currentLanguage;

    [Inject]
    public LanguageSignals Signals { get; set; }

    public Language GetLanguage()
    {
        return _currentLanguage;
    }

    public void SetLanguage(Language language)
    {
        _currentLanguage = language;
        Signals.LanguageChanged.Dispatch();
    }
}

public class LanguageSignals
{
    public strange.extensions.signal.impl.Signal LanguageChanged = new strange.extensions.signal.impl.Signal();
}
