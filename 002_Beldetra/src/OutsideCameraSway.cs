/*
 * Sways the camera toward random offsets, easing along animCurve and picking a new target whenever
 * the curve reaches 1.
 */
using UnityEngine;
using Calratec.Extensions;

public class OutsideCameraSway : MonoBehaviour {
    public float Strength;
    public float Speed = 0.005f;
    public AnimationCurve animCurve;
    Vector3 Origin;

    Vector3 StartPosition, EndPosition;
    float time;
    float maxTime;
    Vector3 offset;

    void Start() {
        Origin = transform.position;
        ResetPosition();
    }

    void LateUpdate() {
        if (maxTime <= 0) {
            return;
        }

        time += Time.deltaTime;
        float lerp = animCurve.Evaluate(time / maxTime);

        if (lerp < 1) {
            Vector3 refPoint = Vector3.Lerp(StartPosition, EndPosition, lerp);

            // Only the change since the last frame is added, so other movement of the transform is
            // kept.
            Vector3 newPosition = refPoint - offset;

            transform.position += newPosition;
            offset = refPoint;
        }
        else {
            ResetPosition();
        }
    }

    void ResetPosition() {
        StartPosition = EndPosition;

        Vector3 right = (transform.right * Random.Range(-30f, 30f));
        Vector3 up = transform.up * Random.Range(-5f, 5f);
        Vector3 forward = transform.forward * Random.Range(-1f, 1f);

        // Right is weighted up to 30 against 5 for up and 1 for forward, so the sway is mostly
        // sideways.
        Vector3 combined = (right + up + forward).normalized * Random.Range(-1f, 1f) * Strength;
        EndPosition = combined;

        time = 0;
        float difference = Speed / 3f;
        // Speed is drawn within a third of its value. For example, distance 0.01 with Speed 0.005
        // gives 1.5 to 3 seconds, and zero distance gives maxTime 0, which stops the sway.
        maxTime = Vector3.Distance(EndPosition, StartPosition) / Random.Range(Speed - difference, Speed + difference);
    }
}
