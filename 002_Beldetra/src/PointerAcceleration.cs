/*
 * Smooths pointer movement by feeding queued distance out gradually, with speed capped at
 * maxSpeed.
 */
using UnityEngine;

public class PointerAcceleration
{
    private Vector2 velocity = Vector2.zero;
    private Vector2 totalDistance = Vector2.zero;

    private readonly float maxSpeed;
    private readonly float dampTime;

    public PointerAcceleration(float dampTime, float maxSpeed)
    {
        this.dampTime = dampTime;
        this.maxSpeed = maxSpeed;
    }

    public void AddMovement(Vector2 movement)
    {
        totalDistance += movement;
    }

    /// <summary>
    /// SmoothDamp moves the pending distance toward zero and keeps velocity across calls. The
    /// amount removed this call is returned, so the returns add up toward the total that was added,
    /// and it should be called once per frame.
    /// </summary>
    public Vector2 GetMovementVector()
    {
        var newDistance = Vector2.SmoothDamp(totalDistance, Vector2.zero, ref velocity, dampTime, maxSpeed);
        var returnVelocity = totalDistance - newDistance;
        totalDistance = newDistance;

        return returnVelocity;
    }

    public Vector2 GetMovementVector(Vector2 movement)
    {
        AddMovement(movement);
        return GetMovementVector();
    }

    /// <summary>
    /// Returns the movement unchanged as a new vector.
    /// </summary>
    public static Vector2 GetMovementAsRatio(Vector2 movement)
    {
        return new Vector2(movement.x, movement.y);
    }
}
