/*
 * Serializable description of one save: when it was made, its localized title and recap, its
 * completion percentage and a screenshot.
 */
using System;
using Calratec.Dialog;
using UnityEngine;

[Serializable]
public class SaveMetadata
{
    [SerializeField] public DateTime Date;
    [SerializeField] public DialogDisplay StoryTitle;
    [SerializeField] public float CompletionPercent;
    [SerializeField] public DialogDisplay StoryRecap;
    [SerializeField] public FileScreenshot Screenshot;

    /// <summary>
    /// New metadata is stamped with the current local time and an empty screenshot.
    /// </summary>
    public SaveMetadata()
    {
        Date = DateTime.Now;
        Screenshot = new FileScreenshot();
    }

    public void Dispose()
    {
        if (Screenshot != null) Screenshot.Dispose();
    }

    public override string ToString()
    {
        var s = "";
        s += StoryTitle;
        s += "\n\n";
        s += Date;
        s += "\n\n";
        s += StoryRecap;
        return s;
    }
}
