/// <summary>
/// Animator holder with Set and Reset pairs for spit, spill and splash.
/// </summary>
public interface ISpitAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetSpit();
    void SetSpit();
    void ResetSpill();
    void SetSpill();
    void ResetSplash();
    void SetSplash();
}
