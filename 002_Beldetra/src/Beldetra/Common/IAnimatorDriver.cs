/*
 * Wraps a Unity Animator behind an interface. It exposes the Animator itself and the root motion
 * flag, typed get and set calls for named parameters, setting and resetting triggers, and pause
 * and resume.
 */
namespace Beldetra.Common
{
    using UnityEngine;

    public interface IAnimatorDriver
    {
        bool ApplyRootMotion { get; set; }

        Animator TheAnimator { get; set; }

        bool GetBool(string name);

        float GetFloat(string name);

        int GetInt(string name);

        void ResetTrigger(string trigger);

        void SetBool(string name, bool value);

        void SetFloat(string name, float value);

        void SetInt(string name, int value);

        void SetTrigger(string trigger);

        void Pause();

        void Resume();
    }
}
