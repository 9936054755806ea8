/*
 * Empty marker Id that ParkGateItem looks up to show or hide the gate sparks.
 */
using UnityEngine;

public class GateSparks : Id
{
}
