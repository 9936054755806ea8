/// <summary>
/// Holds only an Animator reference, with no parameter calls declared.
/// </summary>
public interface ITubemanAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
}
