/*
 * An Id subclass that adds nothing beyond its own type.
 */
using UnityEngine;

public class FloppyDrivePivotId : Id
{
}
