/*
 * Empty Id subclass marking the motor's left-hand pivot as a findable type.
 */
namespace Assets.Scripts.Items
{
public class MotorEngLeftHandPivotId : Id 
{
}
}
