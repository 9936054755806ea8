/*
 * Contract for the cinema camera model. Zones are registered, then entered and left by collider,
 * and the model exposes the active camera and audio zone; LerpFromCamera is the start of a blended
 * cut when DoLerpNextCut is set.
 */
using UnityEngine;
using Assets.Beldetra.IoC.Cinema.Common;

namespace Assets.Beldetra.IoC.Cinema.Model
{
    public interface ICinemaModel
    {
        Camera ActiveCamera { get; }
        AudioZone ActiveAudioZone { get; }

        void SelectClosestCamera();
        void RegisterZone(CinemaZone zone);
        void EnterZone(Collider collider);
        void ExitZone(Collider collider);
        void EnableNonCinemaCamera(Camera camera);
        void EnableCinemaCamera();
        void StartCinema();

        bool DoLerpNextCut { get; }
        Camera LerpFromCamera { get; set; }

        CinemaZone GetCinemaZone(Collider zoneCollider);
        CinemaRegion GetCinemaRegion(Collider zoneCollider);
    }
}
