/*
 * Details panel for the currently selected save slot, driven by SelectedSlot signals that carry
 * that slot's metadata. Each update clears the recap, completion and screenshot. It then fills the
 * title, recap, floored completion and screenshot for a real save, or shows EMPTY SLOT with the
 * default image from SaveImageGuiId.
 */
using System;
using Beldetra;
using Beldetra.Common;
using Beldetra.Options;
using UnityEngine;
using UnityEngine.UI;

public class SelectedSlot : Id
{
    [Inject] public OptionsSaveFile optionsSaveFile { get; set; }
    [Inject] public SaveMenuSignals TheSaveMenuSignals { get; set; }

    public Text Title;
    public Text Recap;
    public Text Completion;
    public GameObject PercComplete;
    public Image ScreenshotImage;
    private SignalHandler theSignalHandler;

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<SaveMetadata>(SetSelectedSlot, TheSaveMenuSignals.SelectedSlot);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null) theSignalHandler.RemoveAll();
    }

    private void SetSelectedSlot(SaveMetadata metadata)
    {
        Recap.text = string.Empty;
        Completion.text = string.Empty;
        ScreenshotImage.sprite = new Sprite();
        // A save counts as real only if it has metadata, a title and a date other than MinValue.
        // Anything else shows the empty view.
        if (metadata != null && metadata.StoryTitle != null && metadata.Date != DateTime.MinValue)
        {
            PercComplete.SetActive(true);
            Title.text = metadata.StoryTitle.GetDisplayText(optionsSaveFile.languageOptions.GetTextLanguage()).ToUpper();
            Recap.text = metadata.StoryRecap.GetDisplayText(optionsSaveFile.languageOptions.GetTextLanguage()).ToUpper();
            // Example: 67.9 percent shows as 67.
            Completion.text = Mathf.FloorToInt(metadata.CompletionPercent).ToString();
            
            if (metadata.Screenshot != null && metadata.Screenshot.HasImage)
            {
                ScreenshotImage.sprite = metadata.Screenshot.GetSprite();
            }
            else
            {
                // Saves without a captured image fall back to the shared default sprite.
                var saveImage = Finder.FindMe<SaveImageGuiId>();
                ScreenshotImage.sprite = saveImage.DefaultImage;
            }
        }
        else
        {
            Title.text = "EMPTY SLOT";
            PercComplete.SetActive(false);
            var saveImage = Finder.FindMe<SaveImageGuiId>();
            ScreenshotImage.sprite = saveImage.DefaultImage;
        }
    }
}
