using UnityEngine;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.context.api;
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using Beldetra.Common._Model;
using Beldetra.Common._Signals;
using Beldetra.Loader;
using Beldetra.Regions;
using weTweenSpace;
using Beldetra.Characters.Common.Ai.Goal;
using Beldetra.Characters.Human.Character.Ai;
using Beldetra.Common._Model.Event;
using Beldetra.Damage;
using Beldetra.InteractiveItem;
using Beldetra.LightFlash;
using Beldetra.Movie.Models;
using Beldetra.Rover.You;
using Beldetra.Rover.You.Model;
using Beldetra.Sounds;
using Beldetra.Spaceship.Models.Controls.LandingSystem;
using Beldetra.StoryPoint;
using Beldetra.Survival.DamageEffect;
using UnityHelpers;

/// <summary>
/// Marker component for the camp AI zone.
/// </summary>
public class CampAiZoneId : Id
{
}
