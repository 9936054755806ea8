/// <summary>
/// Animator holder with one Set and Reset pair for opening the crate.
/// </summary>
public interface ISupplyCrateACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetOpenCrate();
	void SetOpenCrate();
}
