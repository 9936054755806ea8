/*
 * A segment between two public points. It offers an XZ-plane test for whether a point lies on it,
 * its length, points at a given distance from either end, and a debug draw.
 */
using UnityEngine;

public class Line3d
{
    public Vector3 StartPoint;
    public Vector3 EndPoint;

    public Line3d(Vector3 startPoint, Vector3 endPoint)
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
    }

    public bool PointIsOnLine(Vector3 point)
    {
        // Heights are flattened, so the test works in the XZ plane. Local copies are flattened, so
        // the fields StartPoint and EndPoint keep their heights.
        point.y = 0;
        Vector3 StartPoint = this.StartPoint;
        Vector3 EndPoint = this.EndPoint;
        StartPoint.y = 0;
        EndPoint.y = 0;

        // The point lies on the segment when its distances to the two ends add up to the segment
        // length within 0.0001. For (0,0,0) to (10,0,0): (4,0,0) gives 4 + 6 = 10 and passes,
        // while (4,0,3) gives 5 + 6.71 and fails.
        float distEndpoints = Mathf.Sqrt((EndPoint.x - StartPoint.x) * (EndPoint.x - StartPoint.x) + (EndPoint.y - StartPoint.y) * (EndPoint.y - StartPoint.y)
                                         + (EndPoint.z - StartPoint.z) * (EndPoint.z - StartPoint.z));
        float distPointToStart = Mathf.Sqrt((point.x - StartPoint.x) * (point.x - StartPoint.x) + (point.y - StartPoint.y) * (point.y - StartPoint.y)
                                         + (point.z - StartPoint.z) * (point.z - StartPoint.z));
        float distPointToEndpoint = Mathf.Sqrt((EndPoint.x - point.x) * (EndPoint.x - point.x) + (EndPoint.y - point.y) * (EndPoint.y - point.y)
                                              + (EndPoint.z - point.z) * (EndPoint.z - point.z));

        return (System.Math.Abs(distEndpoints - (distPointToStart + distPointToEndpoint)) < 0.0001f);
    }

    public float GetLineDistance()
    {
        // Unlike PointIsOnLine, this keeps heights.
        return Vector3.Distance(StartPoint, EndPoint);
    }

    /// <summary>
    /// Not clamped: a distance beyond the length goes past EndPoint and a negative one goes behind
    /// StartPoint. A zero-length line returns StartPoint, because normalized gives a zero vector.
    /// </summary>
    public Vector3 GetPointFromStartPoint(float distance)
    {
        Vector3 vector = this.EndPoint - this.StartPoint;

        return this.StartPoint + vector.normalized * distance;
    }

    public Vector3 GetPointFromEndPoint(float distance)
    {
        Vector3 vector = this.StartPoint - this.EndPoint;
        return this.EndPoint + vector.normalized * distance;
    }

    public void Draw(Color color)
    {
        Debug.DrawLine(StartPoint, EndPoint, color);
    }
}
