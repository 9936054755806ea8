/// <summary>
/// Holds only an Animator reference; no parameter calls are declared.
/// </summary>
public interface ITubemanACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
}
