namespace Beldetra.Player.Move
{
    using UnityEngine;

    /// <summary>
    /// Controls head rotation toward a target, with an override target that can be set and removed.
    /// </summary>
    public interface IPlayerHeadMove
    {
        bool HeadRotationEnabled { get; set; }

        bool HasTarget { get; }

        void UpdateHeadRotation();

        void SetOverrideTarget(Transform overrideTarget);

        void RemoveOverrideTarget();
    }
}
