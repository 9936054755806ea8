/*
 * A marker whose transform RGId.OnTakeMotor uses as the new parent.
 */
using UnityEngine;

public class RGMotorPositionId : Id
{

}
