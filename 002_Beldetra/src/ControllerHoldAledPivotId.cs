/*
 * Declares two empty Id subclasses that add no members of their own.
 */
using UnityEngine;

public class ControllerAledPivotId : Id
{
}
public class BatteryGroupId : Id
{
}
