/*
 * Spoken line for one character: its audio, animation and length, plus subtitle and choice text
 * held per language. The Add and Get pairs write and read that text for a given Language value.
 */
using Beldetra.Common;
using UnityEngine;

namespace Calratec.Dialog
{
    public interface ILipSync
    {
        string Name { get;}
        Beldetra.Common.Characters Character { get; set; }
        AudioClip Audio { get; set; }
        AnimationClip Animation { get; set; }
        float Length { get; set; }
        DialogDisplay Subtitles { get; set; }
        DialogDisplay ChoiceText { get; set; }

        string GetSubtitle(Language langauge);
        void AddSubtitle(Language langauge, string text);

        string GetChoiceText(Language langauge);
        void AddChoiceText(Language langauge, string text);
    }
}
