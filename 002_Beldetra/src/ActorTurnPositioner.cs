/*
 * Turns and moves an actor over one turn, driven by the normalized time that a caller feeds in
 * each frame. StartTurnPositioning stores the actor's starting position and its yaw-only rotation,
 * stores the target angle, resets time and enables updates. SetNormalizedTime advances the turn,
 * and LateUpdate applies position and then rotation. The rotation is the starting yaw plus the
 * eased curve value times the target angle. The position is lerped toward the destination, but
 * only when UpdatePosition is true. Stop turns updates off again.
 */
using Calratec.Extensions;
using Beldetra.Common;
using UnityEngine;

public class ActorTurnPositioner
{
    private UnityEngine.Vector3 _destinationRotation;
    private float _normalizedTime;
    private bool _shouldUpdate;
    private Vector3 _startingEular;
    private Vector3 _startingPosition;
    private bool UpdatePosition;
    private float _destinationEularY;

    /// <summary>
    /// The values rise from near 0 to near 1 as normalized time goes from about 0.05 to about 0.97,
    /// so the actor's share of the turn starts slowly, speeds up and then settles.
    /// </summary>
    private AnimationCurve _curveEularY = new AnimationCurve(
        new Keyframe(0.05454545f, 0.001612288f, 0, 0),
        new Keyframe(0.1090909f, 0.01125769f, 0.1768324f, 0.1768324f),
        new Keyframe(0.1772727f, 0.0554015f, 0.6474425f, 0.6474425f),
        new Keyframe(0.2454546f, 0.1474999f, 1.350777f, 1.350777f),
        new Keyframe(0.2863636f, 0.2197825f, 1.766909f, 1.766909f),
        new Keyframe(0.340909f, 0.3200427f, 1.838106f, 1.838106f),
        new Keyframe(0.4090908f, 0.4338368f, 1.668982f, 1.668982f),
        new Keyframe(0.4636362f, 0.5125762f, 1.443555f, 1.443555f),
        new Keyframe(0.5181816f, 0.5966321f, 1.541026f, 1.541026f),
        new Keyframe(0.572727f, 0.7083558f, 2.048271f, 2.048271f),
        new Keyframe(0.6409088f, 0.818137f, 1.610126f, 1.610126f),
        new Keyframe(0.6954542f, 0.8836877f, 1.201764f, 1.201764f),
        new Keyframe(0.7499996f, 0.9487981f, 1.193691f, 1.193691f),
        new Keyframe(0.7909086f, 0.9745566f, 0.6296515f, 0.6296515f),
        new Keyframe(0.8590904f, 0.9945831f, 0.2937232f, 0.2937232f),
        new Keyframe(0.9272721f, 0.9996375f, 0.07413148f, 0.07413148f),
        new Keyframe(0.9681812f, 1.000008f, 0.009066935f, 0.009066935f)
    );

    private readonly Transform _actor;

    public ActorTurnPositioner(Transform actor)
    {
        _actor = actor;
    }

    /// <summary>
    /// Position finishes at 60% of the animation; for example, normalized time 0.3 gives 0.5.
    /// Vector3.Lerp clamps anything above 1, so the actor holds at the destination after 0.6.
    /// </summary>
    private float LerpTime => _normalizedTime / 0.6f;

    public void LateUpdate(Transform destination)
    {
        // Until StartTurnPositioning is called, and after Stop, the actor is left untouched.
        if (!_shouldUpdate) return;

 
        resolveActorPosition(destination);
        resolveActorRotation();
    }

    public void StartTurnPositioning(float angle)
    {
        // The start must be captured before any motion is applied, because every later frame
        // interpolates from these stored values.
        StoreCurrentActorTransformData();
        CalculateAndStoreActorDestinationRotation(angle);
        _shouldUpdate = true;
        // Time is reset so that a new turn starts at the beginning of the curve rather than where
        // the last one left off.
        _normalizedTime = 0;
    }

    private void resolveActorRotation()
    {
        updateActorRotation();
    }

    private void resolveActorPosition(Transform destination)
    {
        updateActorPosition(destination);
    }

    private void setActorToDestinationPosition(Transform destination)
    {
        if (!UpdatePosition) return;
        
        Vector3 destinationPosition = destination.position.SetY(_actor.position.y);
        _actor.position = destinationPosition;
    }

    private void setActorToDestinationRotation()
    {
        setActorEulerY(_destinationRotation.y);
    }

    private void setActorEulerY(float y)
    {
        _actor.SetEulerY(y);
        // After the yaw is set, pitch and roll are cleared so the actor stays upright.
        _actor.ZeroOutEularXZ();
    }

    private void updateActorRotation()
    {
        setActorEulerY(getCorrectedAngle());
    }

    private float getCorrectedAngle()
    {
        // The partial turn is composed onto the starting yaw. For example, a start of 350 degrees
        // plus a curve share of 30 gives 20, because eulerAngles wraps into the 0 to 360 range.
        return (_startingEular.ToQuaternion() * new Vector3(0, getCurveEularY(), 0).ToQuaternion()).eulerAngles.y;
    }

    private float getCurveEularY()
    {
        // For example, a curve value of 0.5 times an angle of -90 gives -45, so a negative angle
        // turns the other way.
        return _curveEularY.Evaluate(_normalizedTime) * _destinationEularY;
    }

    private void updateActorPosition(Transform destination)
    {
        if (!UpdatePosition) return;
        
        Vector3 toPosition = destination.position;
        // Keeping the starting height makes the lerp purely horizontal.
        toPosition = toPosition.SetY(_startingPosition.y);
        Vector3 currentPosition = Vector3.Lerp(_startingPosition, toPosition, LerpTime);

        _actor.position = currentPosition;
    }

    public void StoreCurrentActorTransformData()
    {
        _startingPosition = _actor.position;
        // Pitch and roll are dropped so the later composition works from yaw alone.
        _startingEular = _actor.eulerAngles.SetX(0).SetZ(0);
    }

    public void CalculateAndStoreActorDestinationRotation(float destinationAngle)
    {
        _destinationEularY = destinationAngle;
        // This is composed from the actor's current full rotation, and only its y component is
        // read, by setActorToDestinationRotation.
        _destinationRotation = (_actor.rotation * Quaternion.Euler(0, destinationAngle, 0)).eulerAngles;
    }

    public void Stop()
    {
        _shouldUpdate = false;
        _normalizedTime = 0;
    }

    public void SetNormalizedTime(float normalizedTime)
    {
        // The value is not clamped here; LerpTime and the curve handle values outside 0 to 1.
        _normalizedTime = normalizedTime;
    }
}
