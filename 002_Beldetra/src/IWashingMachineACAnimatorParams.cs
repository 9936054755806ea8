/// <summary>
/// Animator holder with On and Rock flags and an Open Set and Reset pair.
/// </summary>
public interface IWashingMachineACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	bool On { get; set; }
	bool Rock { get; set; }
	void ResetOpen();
	void SetOpen();
}
