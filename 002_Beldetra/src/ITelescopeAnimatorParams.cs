/// <summary>
/// Animator holder with one Set and Reset pair named Scope.
/// </summary>
public interface ITelescopeAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetScope();
	void SetScope();
}
