/*
 * Moves its camera in small random drifts around its starting position. Each segment eases, along
 * animCurve, from the current position to a random point within Strength of the origin, over a
 * duration set by Speed. The map camera mediators subscribe to the two signals.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Camera))]
public class InteractMapView : Assets.Beldetra.IoC.Cinema._View.CameraView
{
    public Vector3 Strength = new Vector3(0.01f, 0.01f, 0.01f);

    public AnimationCurve animCurve;
    public float Speed = 0.005f;
    private Vector3 Origin;
    private Vector3 StartPosition;
    private Vector3 EndPosition;
    private float time;
    private float maxTime;
    public Signal InteractMap = new Signal();
    public Signal StopInteractMap = new Signal();

    protected override void OnStart()
    {
        Origin = transform.position;
        ResetPosition();
    }

    private void Update()
    {
        if (maxTime <= 0f) return;
        time += Time.deltaTime;
        var fraction = animCurve.Evaluate(time / maxTime);
        if (fraction < 1)
        {
            transform.position = Vector3.Lerp(StartPosition, EndPosition, fraction);
        }
        else
            ResetPosition();
    }

    private void ResetPosition()
    {
        StartPosition = transform.position;
        var x = Random.Range(-1f, 1f) * Strength.x;
        var y = Random.Range(-1f, 1f) * Strength.y;
        var z = Random.Range(-1f, 1f) * Strength.z;
        Vector3 vC = new Vector3(x, y, z);
        EndPosition = Origin + vC;
        time = 0f;
        // Duration is distance divided by Speed. With the default Strength 0.01 and Speed 0.005, a
        // 0.01 move takes 2 seconds. A zero distance gives 0, and Update then stops moving the
        // camera.
        maxTime = Vector3.Distance(EndPosition, StartPosition) / Speed;
    }
}
