/*
 * Id subclass that adds nothing to its base.
 */
using UnityEngine;
using Beldetra.Common;

public class AledCockpitPivotId : Id 
{ 

}
