/*
 * Shows its canvas only while subtitles are switched On, replacing its base class's pause and
 * loading rule.
 */
using Beldetra.Options;
using UnityEngine;

public class SubtitleText : ScreenText
{
  [Inject]
  public OptionsSaveFile optionsSaveFile { get; set; }

  [PostConstruct]
  public void PostConstruct()
  {
    SetVisiblity();
  }

  protected override void SetVisiblity()
  {
    Canvas.Visible = optionsSaveFile.languageOptions.subtitles == Beldetra.Options.LanguageOptions.Subtitles.On;
  }
}
