/*
 * Serializable examine pivot settings: a pivot transform set at runtime, a flag to keep its
 * position, and a camera depth.
 */
using UnityEngine;

namespace Beldetra.ItemCollector
{
    [System.Serializable]
    public class ItemExaxminePivot
    {
        [HideInInspector]
        public Transform PivotTransfrom;

        public bool ShouldKeepPivotPosition = true;

        public float ExamineCameraZ = -0.5f;
    }
}
