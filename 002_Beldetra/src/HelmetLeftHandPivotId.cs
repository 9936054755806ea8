using UnityEngine;

/// <summary>
/// Empty Id subclass; it is found as the helmet's left-hand pivot.
/// </summary>
public class HelmetLeftHandPivotId : Id {

}
