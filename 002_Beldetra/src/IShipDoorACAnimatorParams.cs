/// <summary>
/// Animator holder with Set and Reset pairs for two ship doors.
/// </summary>
public interface IShipDoorACAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetShipDoor1();
    void SetShipDoor1();
    void ResetShipDoor2();
    void SetShipDoor2();
}
