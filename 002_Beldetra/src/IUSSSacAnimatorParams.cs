/// <summary>
/// Animator holder with one Set and Reset pair named Land.
/// </summary>
public interface IUSSSacAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetLand();
	void SetLand();
}
