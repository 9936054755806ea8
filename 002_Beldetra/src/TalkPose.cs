/*
 * A serializable pair: an integer pose and a float time.
 */
using System;
using UnityEngine;

[Serializable()]
public class TalkPose
{
    public int Pose;

    public float Time;
}
