/*
 * Id subclass adding no members; it acts only as a distinct type.
 */
using UnityEngine;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.context.api;
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.InteractiveItem;

public class CampAiZoneId : Id
{
}
