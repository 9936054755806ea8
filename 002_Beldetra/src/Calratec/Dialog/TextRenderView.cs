/*
 * Shows subtitles, dialog options and a message line. A subtitle is trimmed and split into blocks;
 * the first block shows at once and the rest are queued. Update shows each queued block after a
 * delay proportional to the character share of the blocks before it. A language switch re-splits
 * the new text and skips the blocks whose time has passed. Options are laid out in reverse across
 * the text elements and colored by visited and selected state. A reminder appears after a delay
 * unless a message holds the reminder box.
 */
using System.Collections;
using System.Collections.Generic;
using Calratec.InputManager.GUI;
using Calratec.Scripts;
using Beldetra.Common;
using UnityEngine;
using UnityEngine.UI;

namespace Calratec.Dialog
{
  public class TextRenderView : BGView
  {
    [Inject]
    public ILanguageModel LanguageModel { get; set; }

    [Inject(DialogueTypes.ReminderDelayTime)]
    public ReminderDelayTime _ReminderDelayTime { get; set; }
    public float DelayTime { get { return _ReminderDelayTime.DelayTime; } }

    public List<TouchDialogueChoice> _textElement;
    public Text _mainTextBox;
    public Text _reminderTextBox;
    public Color _default;
    public Color _selected;
    public Color _previouslyChosen;

    public int _subtitleRows;
    public float _subtitleWidth;
    private ITextWrap textWrapper;

    protected override void OnStart()
    {
      if (_mainTextBox != null)
      {
        // With no main text box, no wrapper is made and subtitles only log a warning.
        textWrapper = new TextWrap(_mainTextBox, _subtitleRows);
      }
    }

    // Time elapsed while waiting to display the remaining subtitle blocks
    private float time;
    /// <summary>
    /// Running time of the current subtitle. It grows only while blocks are queued, and a language
    /// switch uses it.
    /// </summary>
    private float _totalTime;

    // How long the current text block lasts for
    private float subtitleDuration;
    // The remaining text blocks
    private string[] subtitleBlocks;
    // The total time to display the subtitles for
    private float _duration;
    // The delay time before displaying the first block of the remaining string
    private float subtitleDelay;
    // True while remaining subtitle blocks are waiting to be displayed
    private bool hasSubtitles;


    public void DisplaySubtitles(string text, float duration)
    {
      ClearText();
      _totalTime = 0;
      _duration = duration;

      // Remove leading and trailing white space to ensure displaying only the length of the subtiles
      text = text.Trim();
      if (textWrapper != null)
      {
        DisplaySubtitles(textWrapper.WrapTextBlocks(text), duration);
      }
      else
      {
        Debug.LogWarning("" + textWrapper + " is null");
      }
    }

    void DisplaySubtitles(string[] blocks, float duration, bool switchingLanguage = false, float runningTime = 0.0f)
    {
      // Clearing also stops coroutines, so a pending reminder is cancelled.
      ClearText();

      if (blocks.Length > 0)
      {
        _mainTextBox.text = blocks[0];
      }

      if (blocks.Length > 1)
      {
        // Time is split by character count. Blocks of 30, 20 and 10 characters over 6 seconds give
        // the first block 0.5 of the time, 3 seconds. The later passes then give 2 seconds and 1
        // second.
        float firstTime = blocks[0].Length;

        float totalTime = 0;
        List<string> newBlocks = new List<string>();
        for (int i = 1; i < blocks.Length; i++)
        {
          // Agregate length of the Text Length
          totalTime += blocks[i].Length;
          newBlocks.Add(blocks[i]);
        }

        float percentage = firstTime / (totalTime + firstTime);

        float firstTextLength = (percentage * duration);

        // In the example above, a switch at 4 seconds skips the first block and recurses with 3
        // seconds and 1 second of running time. The 20-character block then shows with 1 second
        // left before the last block.
        if (switchingLanguage && runningTime > firstTextLength)
        {
          DisplaySubtitles(newBlocks.ToArray(), duration - firstTextLength, true, runningTime - firstTextLength);
        }
        else
        {
          DisplayRemaningText(newBlocks.ToArray(), duration - firstTextLength, firstTextLength - runningTime);
        }
      }
    }

    public void SetSubtitleLanguage(string text)
    {
      // Remove leading and trailing white space to ensure displaying only the length of the subtiles
      text = text.Trim();
      if (textWrapper != null)
      {
        DisplaySubtitles(textWrapper.WrapTextBlocks(text), _duration, true, _totalTime);
      }
      else
      {
        Debug.LogWarning("" + textWrapper + " is null");
      }
    }

    /// <summary>
    /// If the message is a custom message we need to updatethe displayed text,
    /// otherwise we can just ignore it as it is a reminder 
    /// </summary>
    public void LangaugeChanged()
    {
      if (MessageShowing)
      {
        _reminderTextBox.text = _messageDialog.GetDisplayText(LanguageModel.GetLanguage());
      }
    }

    void Update()
    {
      if(hasSubtitles)
      {
        _totalTime += Time.deltaTime;
        if (time <= subtitleDelay)
        {
          time += Time.deltaTime;
        }
        else
        {
          // The queue is split again with its remaining duration, which shows the next block and
          // queues the rest.
          DisplaySubtitles(subtitleBlocks, subtitleDuration);
        }
      }
    }

    void DisplayRemaningText(string[] blocks, float duration, float delay)
    {
      hasSubtitles = true;
      time = 0f;

      subtitleBlocks = blocks;
      subtitleDuration = duration;
      subtitleDelay = delay;
    }

    List<int> currentSelections = new List<int>();
    IChoice currentChoice;

    public void DisplayOptions(IChoice choice)
    {
      ClearText();

      currentSelections.Clear();

      if(choice.Reminder != null)
      {
        StartCoroutine(ShowReminderAfterTime(choice.Reminder.Subtitles));
      }

      int i = 0;

      if(choice.Length > _textElement.Count)
      {
        Debug.LogError("There are not enough text meshes to display the dialog options");
        return;
      }

      currentChoice = choice;

      foreach (var option in choice.GetAllOptions())
      {
        currentSelections.Add(option.Key);
        // Options fill the elements from the end: with 3 options the first goes to element 2. Each
        // option still receives its own index.
        _textElement[choice.Length-1 - i].SetOption(i, option.Value);
        i++;
      }

      UpdateTextColor();
    }

    void UpdateTextColor()
    {
      if(currentChoice == null)
      {
        return;
      }

      if(currentChoice.Length > _textElement.Count)
      {
        Debug.LogError("There are not enough text meshes to display the dialog options");
        return;
      }

      for(int i = 0; i < currentSelections.Count; i++)
      {
        // Element i shows the option whose key is currentSelections[Length-1-i], so the reversal
        // matches DisplayOptions. A selection of 0 among 3 options highlights element 2.
        if(currentChoice.GetOption(currentSelections[currentChoice.Length-1 - i]).Visited)
        {
          _textElement[i].Deselect(_previouslyChosen);
        }
        else
        {
          _textElement[i].Deselect(_default);
        }
      }

      if(currentChoice.Length-1 - selected >= 0 && currentChoice.Length-1 - selected < _textElement.Count)
      {
        _textElement[currentChoice.Length-1 - selected].Select(_selected);
      }
    }

    int selected = 0;

    public void SetSelection(int value)
    {
      selected = value;
      UpdateTextColor();
    }

    public void ShowReminder(string text)
    {
      // A reminder never overwrites an active message.
      if(!MessageShowing)
      {
        _reminderTextBox.text = text;
      }
    }

    DialogDisplay _messageDialog;

    bool MessageShowing;
    public void ShowMessage(DialogDisplay text)
    {
      _messageDialog = text;
      _reminderTextBox.text = _messageDialog.GetDisplayText(LanguageModel.GetLanguage());
      MessageShowing = true;
    }

    /// <summary>
    /// Clears the displayed custom message and reminder text
    /// </summary>
    public void HideMessage()
    {
      _reminderTextBox.text = string.Empty;
      MessageShowing = false;
    }


    float reminderTime = 0;

    IEnumerator ShowReminderAfterTime(DialogDisplay display)
    {
      float maxTime = DelayTime;

      // ClearText zeroes this counter, so each new choice restarts the wait.
      while (reminderTime <= maxTime)
      {
        reminderTime += Time.deltaTime;

        yield return null;
      }

      reminderTime = 0f;

      ShowReminder(display.GetDisplayText(LanguageModel.GetLanguage()));
    }

    public void ClearText()
    {
      StopAllCoroutines();

      hasSubtitles = false;
      reminderTime = 0;

      foreach (TouchDialogueChoice choiceTextElement in _textElement)
      {
        choiceTextElement.Clear();
        choiceTextElement.Deselect(_default);
      }


      _mainTextBox.text = string.Empty;

      // A message survives clears; only HideMessage removes it.
      if (!MessageShowing)
      {
        _reminderTextBox.text = string.Empty;
      }

      _mainTextBox.color = _default;
    }
  }
}
