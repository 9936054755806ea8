using UnityEngine;

/// <summary>
/// Empty Id subclass; it is found as the helmet's right-hand pivot.
/// </summary>
public class HelmetRightHandPivotId : Id {

}
