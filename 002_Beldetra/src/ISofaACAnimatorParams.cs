/// <summary>
/// Animator holder with Set and Reset pairs for sitting on the sofa and taking the purse.
/// </summary>
public interface ISofaACAnimatorParams
{
	UnityEngine.Animator TheAnimator { get; set; }
	void ResetSittingSofa();
	void SetSittingSofa();
	void ResetTakePurse();
	void SetTakePurse();
}
