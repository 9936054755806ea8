/// <summary>
/// Animator holder with one Set and Reset pair named Boo.
/// </summary>
public interface ITubemanFlickerACAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetBoo();
    void SetBoo();
}
