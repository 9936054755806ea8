/*
 * Empty Id subclass; PlayerPutsOnHelmetAE finds it as the chest pivot.
 */
using UnityEngine;

public class HelmetChestPivotId : Id {

}
