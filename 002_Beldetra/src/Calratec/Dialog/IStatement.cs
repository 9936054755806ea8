/*
 * One dialogue statement: its lip-sync line, metadata, speaking character, media and length, its
 * talk poses, and flags for visiting, movement and skipping. GetSubtitle and GetChoiceText take a
 * language, while UIDisplay and UIChoice give display strings without one.
 */
using UnityEngine;
using System.Collections.Generic;
using Beldetra.Common;

namespace Calratec.Dialog
{
    public interface IStatement
    {
        ILipSync LipSync { get;set;}
        string Metadata { get; set; }

        Beldetra.Common.Characters Character { get;}
        Animator Animator { get; set; }
        AudioClip Audio { get;}
        AnimationClip Animation { get;}
        float Length { get; }
        bool Visted { get; set; }
        bool AllowMovement { get;}
        bool AllowSkip { get;}

        int TalkPose { get; }
        int EndTalkPose { get; }
        List<TalkPose> TalkPoses { get; }

        string GetSubtitle(Language langauge);
        string GetChoiceText(Language langauge);
        string UIDisplay { get; }
        string UIChoice { get; }
    }
}
