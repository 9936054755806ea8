// Stands in for Sonic Ether's SENaturalBloomAndDirtyLens: the bloom and lens dirt camera effect (nothing renders here).
using UnityEngine;

public class SENaturalBloomAndDirtyLens : MonoBehaviour
{
}
