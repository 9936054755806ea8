/// <summary>
/// Animator holder with a Start Set and Reset pair and a Loaded flag.
/// </summary>
public interface ITitleScreenGUIAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetStart();
	void SetStart();
	bool Loaded { get; set; }
}
