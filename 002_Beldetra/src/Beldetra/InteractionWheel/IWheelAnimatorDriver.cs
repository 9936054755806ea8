/*
 * Drives the interaction wheel's animation. It has open, close and button-active transitions and
 * picks the up, right, down, left or neutral element. It also repeats the named parameter, trigger
 * and pause calls of IAnimatorDriver, but does not expose the Animator itself.
 */
namespace Beldetra.InteractionWheel
{
    public interface IWheelAnimatorDriver
    {
        bool ApplyRootMotion { get; set; }

        void ToOpen();

        void ToClose();

        void ToButtonActive();

        void SetActiveElementUp();

        void SetActiveElementRight();

        void SetActiveElementDown();

        void SetActiveElementLeft();

        void SetActiveElementNeutral();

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
