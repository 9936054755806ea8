/*
 * Declares the cockpit simulation's signal types. Most carry no payload or a single value, such as
 * a cursor position, a throttle control, a camera transform, a threat amount or an interactable
 * view. A serializable Announcement pairs an audio clip with subtitle text, and PlayAnnouncement
 * carries it.
 */
using System;
using Assets.Beldetra.IoC.CockpitSim._View;
using Calratec.Dialog;
using Calratec.InputManager;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim
{
    public class GiveControl : Signal { }
    public class SetCurserPosition : Signal<Vector3> { }
    public class ThrottleMove : Signal<ITwoAxisControl> { }
    public class SetCameraTarget : Signal<Transform> { }
    public class SetCameraPosition : Signal<Transform> { }

    public class MumbleNo : Signal { }

    [Serializable]
    public class Announcement
    {
        public AudioClip AudioClip;
        public MenuTextSO Subtitle;

        /// <summary>
        /// Computed from Subtitle on each read rather than stored, so it follows whichever subtitle
        /// asset is currently assigned.
        /// </summary>
        [HideInInspector]
        public DialogDisplay SubtitleDisplay => Subtitle.Text;
    }

    public class PlayAnnouncement : Signal<Announcement>
    {
    }

    public class DepressuriseCabinSignal : strange.extensions.signal.impl.Signal
    {
    }
    public class ChangeThreat : strange.extensions.signal.impl.Signal<float>
    {
    }

    public class StartEndSequence : strange.extensions.signal.impl.Signal
    { }

    public class GivePlayerControl : strange.extensions.signal.impl.Signal
    {
    }

    public class SetInteractableItem : strange.extensions.signal.impl.Signal<InteractableView>
    { }
}
