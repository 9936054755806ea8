/*
 * Places the interaction wheel on screen against a wrapped camera. It keeps a now destination and
 * a next one: SetNextDestination stores the next one, SetCurrentDestinationToNextDestination moves
 * it into place, and the update calls take the camera.
 */
namespace Beldetra.InteractionWheel
{
    using UnityEngine;
    using UnityWrappers;

    public interface IWheelPositionerUnityI
    {
        WheelDesitination GetNowDestination();

        bool HasNewDestination();

        bool HasNewAndOldDestination();

        void LateUpdate(IUnityCamera sourceCamera);

        void SetCurrentDestinationToNextDestination();

        void SetNextDestination(WheelDesitination positionToShow);

        void UpdatePostition(IUnityCamera sourceCamera);

        void Init();

        void SetWheelPositionToWorldPoint(Vector3 worldPoint);

        bool IsWheelOnNowPosition();
    }
}
