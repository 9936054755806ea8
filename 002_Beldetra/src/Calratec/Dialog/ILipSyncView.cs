/*
 * Plays a character's line from a clip, audio and talk poses, starting at a normalized time, and
 * reports back through an Action<bool> callback. Skip and an Equals overload complete the
 * contract.
 */
using System;
using System.Collections.Generic;
using Beldetra.Common;
using UnityEngine;

namespace Calratec.Dialog
{
    public interface ILipSyncView
    {
        Beldetra.Common.Characters Character { get; set; }
        
        void Play(AnimationClip animation, AudioClip audio, float length, float normalizedTime, int talkPose, int endTalkPose, List<TalkPose> talkPoses, Action<bool> callback);
        void Skip();
        bool Equals(ILipSyncView other);
    }
}
