/// <summary>
/// Animator holder with one Set and Reset pair named Traytable.
/// </summary>
public interface ITraytableAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetTraytable();
    void SetTraytable();
}
