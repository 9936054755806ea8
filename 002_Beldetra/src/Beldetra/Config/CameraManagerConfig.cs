/*
 * Serializable config holding the camera manager's move cooldown, with its filename taken from the
 * ConfigFilename member's name.
 */
using System;

using UnityEngine;

namespace Beldetra.Config
{
    [Serializable]
    public class CameraManagerConfig : Config
    {
        public float MoveCooldown;

        public CameraManagerConfig()
        {
            _filename = ConfigFilename.CameraManagerConfig.ToString();
        }
    }
}
