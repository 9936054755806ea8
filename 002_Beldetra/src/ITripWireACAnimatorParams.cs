/// <summary>
/// Animator holder with one Set and Reset pair named Trip.
/// </summary>
public interface ITripWireACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetTrip();
    void SetTrip();
}
