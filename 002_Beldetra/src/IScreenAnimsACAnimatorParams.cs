/// <summary>
/// Animator holder with one Set and Reset pair named Bad.
/// </summary>
public interface IScreenAnimsACAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetBad();
    void SetBad();
}
