/*
 * Feeds dialog signals to the text view. Each PlayLipSync statement becomes subtitles in the
 * current language, choice and selection signals update the options, and message signals show or
 * hide a separate message. The last statement is kept so a language change can redraw it mid-line,
 * and finish signals clear both that statement and the text.
 */
using strange.extensions.mediation.impl;

namespace Calratec.Dialog
{
  public class TextRenderMediator : Mediator
  {
    [Inject]
    public TextRenderView view { get; set; }

    [Inject]
    public DialogSignals dialogSignals { get; set; }

    [Inject]
    public ILanguageModel LanguageModel { get; set; }

    IStatement _lastStatement;

    [Inject]
    public LanguageSignals LanguageSignal { get; set; }

    public override void OnRegister()
    {
      dialogSignals.PlayLipSync.AddListener(DisplaySubtitle);
      dialogSignals.DisplayDialogueChoice.AddListener(DisplayChoice);
      dialogSignals.SetDialogueChoice.AddListener(SetDialogueSelection);
      dialogSignals.LipSyncFinished.AddListener(ResetSubtitles);
      dialogSignals.DialogFinished.AddListener(ResetSubtitles);
      dialogSignals.DisplayMessage.AddListener(ShowMessage);
      dialogSignals.HideMessage.AddListener(HideMessage);
      LanguageSignal.LanguageChanged.AddListener(LanguageChanged);
    }

    public void OnDestroy()
    {
      dialogSignals.PlayLipSync.RemoveListener(DisplaySubtitle);
      dialogSignals.DisplayDialogueChoice.RemoveListener(DisplayChoice);
      dialogSignals.SetDialogueChoice.RemoveListener(SetDialogueSelection);
      dialogSignals.LipSyncFinished.RemoveListener(ResetSubtitles);
      dialogSignals.DialogFinished.RemoveListener(ResetSubtitles);
      dialogSignals.DisplayMessage.RemoveListener(ShowMessage);
      dialogSignals.HideMessage.RemoveListener(HideMessage);
      LanguageSignal.LanguageChanged.RemoveListener(LanguageChanged);
    }

    void DisplaySubtitle(IStatement statement, float normalizedTime, System.Action<bool> callback)
    {
      // Kept for LanguageChanged, which fetches the same line in the new language; null means
      // there is nothing to redraw.
      _lastStatement = statement;
      view.DisplaySubtitles(statement.LipSync.GetSubtitle(LanguageModel.GetLanguage()), statement.LipSync.Length);
    }

    void LanguageChanged()
    {
      if (_lastStatement != null)
      {
        view.SetSubtitleLanguage(_lastStatement.LipSync.GetSubtitle(LanguageModel.GetLanguage()));
      }
      // Runs even without a statement, so a showing message is re-translated.
      view.LangaugeChanged();
    }

    void DisplayChoice(IChoice choice)
    {
      view.DisplayOptions(choice);
    }

    /// <summary>
    /// Both LipSyncFinished and DialogFinished reach this overload and clear the text the same way.
    /// </summary>
    void ResetSubtitles(DialogueEndData data)
    {
      ResetSubtitles();
    }

    void ResetSubtitles()
    {
      _lastStatement = null;
      view.ClearText();
    }

    void ShowMessage(DialogDisplay text)
    {
      view.ShowMessage(text);
    }

    void HideMessage()
    {
      view.HideMessage();
    }

    void SetDialogueSelection(int value)
    {
      view.SetSelection(value);
    }

  }
}
