/*
 * Declares ControllerEnglishPivotId, an empty Id subclass with no members.
 */
using Beldetra.Common;
using UnityEngine;

public class ControllerEnglishPivotId :Id
{
}
