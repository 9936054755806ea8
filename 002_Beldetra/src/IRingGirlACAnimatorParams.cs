/// <summary>
/// Animator holder with Set and Reset calls for take-motor and trip.
/// </summary>
public interface IRingGirlACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetTakeMotor();
	void SetTakeMotor();
	void ResetTrip();
	void SetTrip();
}
