/// <summary>
/// Animator holder with one Set and Reset pair for taking a rock.
/// </summary>
public interface IRoverDeadACAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetTakeRock();
    void SetTakeRock();
}
