/// <summary>
/// Exposes an Animator and named parameters on it: bool, int and float properties get and set
/// values such as Idle, TalkPose and Jaw, while Set/Reset method pairs cover the rest, such as Wait
/// and Sleep.
/// </summary>
public interface IAledAnimatorParams
{	
	UnityEngine.Animator TheAnimator { get; set; }
	
	bool Idle { get; set; }
	
	bool Talk { get; set; }
	
	void ResetWait();
	
	void SetWait();
	
	int TalkPose { get; set; }
	
	bool EnglishMug { get; set; }
	
	void ResetHandCup();
	
	void SetHandCup();
	
	void ResetSkippedSequence();
	
	void SetSkippedSequence();
	
	float Jaw { get; set; }
	
	bool AutoJaw { get; set; }
	
	void ResetSittingGlance();
	
	void SetSittingGlance();
	
	void ResetSleep();
	
	void SetSleep();
	
	void ResetMoveToSittingRoom();
	
	void SetMoveToSittingRoom();
	
	float Speed { get; set; }
	
	void ResetTinkerInspect();
	
	void SetTinkerInspect();
	
	float HeadAngle { get; set; }
	
	float HeadTilt { get; set; }
}
