/// <summary>
/// Holds only an Animator reference, with no parameter calls declared.
/// </summary>
public interface ISpitfireACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
}
