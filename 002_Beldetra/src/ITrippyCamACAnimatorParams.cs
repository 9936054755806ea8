/// <summary>
/// Another Animator holder exposing a single Trip Set and Reset pair.
/// </summary>
public interface ITrippyCamACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetTrip();
	void SetTrip();
}
