/*
 * Marks a destination transform with a point for cinema cameras to aim at.
 */
using UnityEngine;

namespace Beldetra.Assets.IoC.Cinema._View
{
    public class FixedCameraLookAt : MonoBehaviour
    {
        public Transform lookAt;
    }
}
