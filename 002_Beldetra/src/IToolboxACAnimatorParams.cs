/// <summary>
/// Animator holder with one Set and Reset pair named Toolbox.
/// </summary>
public interface IToolboxACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetToolbox();
	void SetToolbox();
}
