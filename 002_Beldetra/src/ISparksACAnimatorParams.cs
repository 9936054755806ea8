/// <summary>
/// Holds only an Animator reference; no parameter calls are declared.
/// </summary>
public interface ISparksACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
}
