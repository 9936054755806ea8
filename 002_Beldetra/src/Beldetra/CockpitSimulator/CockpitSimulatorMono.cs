/*
 * Base class that gives cockpit components short access to the CockpitSimulatorManager and
 * CSCameraManager singletons. Each property reads the static Instance on every call, so it is null
 * until that manager's OnAwake has run.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Beldetra.CockpitSimulator
{
    public class CockpitSimulatorMono : View
    {
        public CockpitSimulatorManager CockpitSimulatorManager
        {
            get
            {
                return Beldetra.CockpitSimulator.CockpitSimulatorManager.Instance;
            }
        }

        public CSCameraManager CSCameraManager
        {
            get
            {
                return Beldetra.CockpitSimulator.CSCameraManager.Instance;
            }
        }
    }

}
