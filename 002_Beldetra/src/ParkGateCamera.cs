/*
 * Camera view that ParkGateCameraMediator is injected with; it adds no members.
 */
using Assets.Beldetra.IoC.Cinema._View;
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Refactored;
using UnityEngine;
using Assets.Beldetra.IoC.Cinema.Common;

public class ParkGateCamera : CameraView
{

}
