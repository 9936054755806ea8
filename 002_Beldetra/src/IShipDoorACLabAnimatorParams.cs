/// <summary>
/// Same door Set and Reset pairs as IShipDoorACAnimatorParams, as a separate lab type.
/// </summary>
public interface IShipDoorACLabAnimatorParams
{
    UnityEngine.Animator TheAnimator { get; set; }
    void ResetShipDoor1();
    void SetShipDoor1();
    void ResetShipDoor2();
    void SetShipDoor2();
}
