/// <summary>
/// Animator holder with Set and Reset pairs for the vacuum and no-vacuum states.
/// </summary>
public interface IVacuumAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void	ResetVacuum();
    void	SetVacuum();
    void	ResetNoVacuum();
    void	SetNoVacuum();

}
