/*
 * Holds a path that runs from a start position through an array of corners to an end position, and
 * answers distance questions along it. GetPathLength sums the segment lengths.
 * GetPointOnPathFromStart finds the point a given distance from the start.
 * GetPointOnPathFromInitialPoint takes a point lying on the corner polyline and walks a given
 * distance from it back toward the first corner. The segment geometry comes from Line3d.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calratec.Extensions;
using UnityEngine;

namespace CalraTec.Objects
{
    public class VectorPath
    {
        private readonly Vector3 _startPosition;
        private readonly Vector3 _endPosition;
        private readonly Vector3[] _corners;

        public VectorPath(Vector3 startPosition, Vector3 endPosition, Vector3[] corners)
        {
            _startPosition = startPosition;
            _endPosition = endPosition;
            _corners = corners;
        }

        /// <summary>
        /// Adds up segment lengths and stops in the first segment whose running total exceeds
        /// maxDistance, measuring later segments back from their far end by the overshoot. Example:
        /// start (0,0,0), corner (4,0,0), end (4,6,0), maxDistance 7: the totals are 4 then 10, and
        /// 3 back from (4,6,0) gives (4,3,0). With no corners, or with a distance at or beyond the
        /// full length, it returns Vector2.zero. Only x and y of the point are kept.
        /// </summary>
        public Vector2 GetPointOnPathFromStart(float maxDistance)
        {
            if (_corners.Length > 0)
            {
                float distanceTravelled = Vector3.Distance(_startPosition, _corners[0]);

                if (maxDistance < distanceTravelled)
                {
                    return GetPointer(_startPosition, _corners[0], maxDistance);
                }

                for (int i = 1; i < _corners.Length; i++)
                {
                    Vector3 end = _corners[i];
                    Vector3 start = _corners[i - 1];

                    distanceTravelled += Vector3.Distance(end, start);

                    if (maxDistance < distanceTravelled)
                    {
                        return GetPointer(end, start, distanceTravelled - maxDistance);
                    }
                    else if (i == _corners.Length - 1)
                    {
                        distanceTravelled += Vector3.Distance(end, _endPosition);

                        if (maxDistance < distanceTravelled)
                        {
                            return GetPointer(_endPosition, end, distanceTravelled - maxDistance);
                        }

                    }
                }

                // With a single corner the for loop never runs, so the final segment to the end is
                // handled here.
                if (_corners.Length == 1)
                {
                    distanceTravelled += Vector3.Distance(_corners[0], _endPosition);

                    if (maxDistance < distanceTravelled)
                    {
                        return GetPointer(_endPosition, _corners[0], distanceTravelled - maxDistance);
                    }
                }
            }

            return Vector2.zero;
        }

        public Vector3? GetPointOnPathFromInitialPoint(Vector3 interPoint, float maxDistance)
        {
            return GetPointOnPathFromInitialPoint(interPoint, maxDistance, true);
        }

        /// <summary>
        /// Uses only the corners, not the start position. Corners are copied until the segment
        /// containing interPoint in the XZ plane, where interPoint is added instead. The list is
        /// then reversed, maxDistance is clamped to its length, and the segments are walked.
        /// Example: corners (0,0,0), (10,0,0), (10,0,10), interPoint (10,0,4), maxDistance 6: the
        /// list becomes interPoint, (10,0,0), (0,0,0); the first leg uses 4, leaving 2, which gives
        /// (8,0,0). With fewer than two corners, or no matching segment, it returns null.
        /// </summary>
        public Vector3? GetPointOnPathFromInitialPoint(Vector3 interPoint, float maxDistance, bool shouldDrawRays)
        {
            bool did = false;
            List<Vector3> allPoints = new List<Vector3>();
            if (_corners.Length > 0)
            {
                //add start point
                var corners = _corners.ToList();
                allPoints.Add(_corners[0]);

                //get line on corner edge
                for (int i = 1; i < corners.Count; i++)
                {
                    Vector3 end = corners[i];
                    Vector3 start = corners[i - 1];
                    Line3d line3d = new Line3d(end, start);
                    
                    // interPoint takes the end position's height, which the inserted point keeps;
                    // the on-line test ignores heights anyway.
                    interPoint.y = _endPosition.y;
                    if (line3d.PointIsOnLine(interPoint) && !did)
                    {
                        line3d.StartPoint = interPoint;
                        allPoints.Add(line3d.StartPoint);
                        did = true;
                    }
                    else if(!did)
                    {
                        allPoints.Add(corners[i]);
                    }

                    if (did)
                    {
                        if (allPoints.Count >= 2) //need to find distance:
                        {
                            allPoints.Reverse();
                            // interPoint is both the start and the first corner, and the first
                            // corner is both the last corner and the end, so those extra legs add
                            // zero and GetPathLength returns the polyline length.
                            VectorPath vectorPath = new VectorPath(allPoints[0], allPoints[allPoints.Count - 1],
                                allPoints.ToArray());
                             float distance = vectorPath.GetPathLength();

                            if (distance <= maxDistance)
                            {
                                maxDistance = distance;
                                if (shouldDrawRays)
                                {
                                    DrawUsingPath(allPoints, Color.grey);
                                }
                            }

                            for (int j = 1; j < allPoints.Count; j++)
                            {
                                Line3d line3dTemp = new Line3d(allPoints[j-1], allPoints[j]);
                                if (maxDistance <= line3dTemp.GetLineDistance())
                                {
                                    if (shouldDrawRays)
                                    {
                                        DrawUsingPath(allPoints, Color.magenta);
                                    }

                                    return GetPointer(allPoints[j - 1], allPoints[j], maxDistance, shouldDrawRays);
                                }

                                maxDistance -= line3dTemp.GetLineDistance();
                            }
                        }
                    }
                }


            }

            if (shouldDrawRays)
            {
                DrawUsingPath(allPoints,Color.black);
            }
            return null;
        }

        private static void DrawUsingPath(List<Vector3> allPoints, Color color)
        {
            for (int j = 1; j < allPoints.Count; j++)
            {
                Line line = new Line(allPoints[j-1].GetPlaner(), allPoints[j].GetPlaner());
                
                
                line.Draw3DXZ(6, color);
            }
        }

        /// <summary>
        /// With no corners the length is 0, even if start and end differ. Example: start (0,0,0),
        /// corner (3,0,0), end (3,0,4) gives 3 + 4 = 7.
        /// </summary>
        public float GetPathLength()
        {
            float pathLength = 0;

            if (_corners.Length > 0)
            {
                float distanceTravelled = Vector3.Distance(_startPosition, _corners[0]);
                pathLength = distanceTravelled;

                for (int i = 1; i < _corners.Length; i++)
                {
                    Vector3 end = _corners[i];
                    Vector3 start = _corners[i - 1];

                    pathLength += Vector3.Distance(end, start);

                    if (i == _corners.Length - 1)
                    {
                        pathLength += Vector3.Distance(end, _endPosition);
                    }
                }

                if (_corners.Length == 1)
                {
                    pathLength += Vector3.Distance(_corners[0], _endPosition);
                }
            }

            return pathLength;
        }

        Vector3 GetPointer(Vector3 startPoint, Vector3 endPoint, float distance)
        {
            return GetPointer(startPoint, endPoint, distance, false);
        }

        /// <summary>
        /// Returns the point distance units from startPoint toward endPoint. The distance is not
        /// clamped, so a longer distance lands past endPoint.
        /// </summary>
        Vector3 GetPointer(Vector3 startPoint, Vector3 endPoint, float distance, bool shouldDrawRay)
        {
            if (shouldDrawRay)
            {
                DrawRays(startPoint, endPoint);
            }

            Line3d line3d = new Line3d(startPoint, endPoint);

            return line3d.GetPointFromStartPoint(distance);

        }

        /// <summary>
        /// Draws 100-unit vertical debug rays, white at the start and black at the end.
        /// </summary>
        private static void DrawRays(Vector3 startPoint, Vector3 endPoint)
        {
            Debug.DrawRay(startPoint, Vector3.up * 100);
            Debug.DrawRay(endPoint, Vector3.up * 100, Color.black);
        }
    }
}
