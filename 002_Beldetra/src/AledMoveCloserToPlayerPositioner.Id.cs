/*
 * Each LateUpdate projects rays through the bottom-left and top-right screen corners onto the
 * ground plane and intersects them with the nav-mesh path from this agent to the player. The last
 * point this yields becomes the candidate placement. If the path is longer than
 * MAX_PLACING_DISTANCE, the Aled mesh is off camera, the candidate moved over a unit and the state
 * controller reports AI control, the dummy mesh is tried at the candidate. If the dummy is not
 * visible there, the Aled is teleported to it. Ray lines, point list and previous point persist
 * between frames.
 */
using System.Collections.Generic;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using UnityEngine.AI;

public class AledMoveCloserToPlayerPositionerId : Calratec.Scripts.PauseableView
{
    /// <summary>
    /// Passed to AddPointOnIntersectingPath with each chosen intersection; it plays no part in the
    /// MAX_PLACING_DISTANCE test.
    /// </summary>
    public float TheDistance = 3f;
    private NavMeshAgent _navAgent;
    [Inject] public DummyAledMeshOnCameraChecker TheDummyAledMeshOnCameraChecker { get; set; }
    [Inject] public AledMeshOnCameraChecker TheAledMeshOnCameraChecker { get; set; }
    [Inject] public AledMoverId TheAledMoverId { get; set; }
    [Inject] public IPlayerMoveMono ThePlayer { get; set; }
    [Inject] public AledStateController StateController { get; set; }
    private const float MAX_PLACING_DISTANCE = 10f;
    /// <summary>
    /// Starts as a degenerate zero line so it is non-null before any camera exists; a frame without
    /// Camera.main keeps the last rays.
    /// </summary>
    private Line _leftRayLine=new Line(Vector2.zero,Vector2.zero);
    private Line _rightRayLine=new Line(Vector2.zero, Vector2.zero);
    /// <summary>
    /// Candidate placement, the last entry of _pointDatas; null when no path segment yielded a
    /// point this frame.
    /// </summary>
    private Vector3? _point;
    private float _distance;
    private Vector3? _previousPoint;
    private List<Vector3?> _pointDatas =new List<Vector3?>();
    private bool _isAledFarEnoughAwayFromPlayer=false;
    private bool _isPreviousPointDifferentFromNow = false;
    public bool IsAledFarEnoughAwayFromPlayer()
    {
        return _isAledFarEnoughAwayFromPlayer;
    }

    /// <summary>
    /// Ray through the top-right screen corner, flattened by GetPlaner into a 2D line from the ray
    /// origin one direction step along; null without a main camera.
    /// </summary>
    static Line GetRightRayLine()
    {
        if (Camera.main != null)
        {
            var ray = Camera.main.ScreenPointToRay(new Vector2(Screen.width, Screen.height));
            Line rayLine =
                new Line(ray.origin.GetPlaner(),
                    ray.origin.GetPlaner() + ray.direction.GetPlaner());
            return rayLine;
        }

        return null;
    }

    /// <summary>
    /// Same as GetRightRayLine but through the bottom-left corner (0,0), so the pair comes from
    /// opposite screen corners.
    /// </summary>
    static Line GetLeftRayLine()
    {
        if (Camera.main != null)
        {
            var ray = Camera.main.ScreenPointToRay(new Vector2(0, 0));
            Line rayLine =
                new Line(ray.origin.GetPlaner(),
                    ray.origin.GetPlaner() + ray.direction.GetPlaner());
            return rayLine;
        }

        return null;
    }

    /// <summary>
    /// Teleports the mover to _point keeping only its yaw, then asks the destination controller for
    /// a new destination; does nothing when _point is null.
    /// </summary>
    public void PlaceAledNearPlayer(AledMoverId TheAledMoverId)
    {
        if (_point != null)
        {
            TheAledMoverId.SetPosition(_point.Value
            );

            TheAledMoverId.transform.rotation = Quaternion.Euler(0f, TheAledMoverId.transform.rotation.eulerAngles.y, 0f);
            TheAledMoverId.TheDestinationRegionController.ChangeDestination();
        }
    }

    /// <summary>
    /// Tests visibility with the dummy mesh at the candidate before the real Aled is moved; with a
    /// null _point the dummy is tested where it already is.
    /// </summary>
    public void ResolveAledPlacement(AledMoverId TheAledMoverId)
    {
        if (_point != null)
        {
            TheDummyAledMeshOnCameraChecker.transform.position = _point.Value;
            TheDummyAledMeshOnCameraChecker.transform.rotation =
                Quaternion.Euler(0f, TheDummyAledMeshOnCameraChecker.transform.rotation.eulerAngles.y, 0f);
     
            

        }

        if (!TheDummyAledMeshOnCameraChecker.IsVisibleOnCamera())
        {
            PlaceAledNearPlayer(TheAledMoverId);
        }
        // Parks the dummy far below the scene after every test, whatever the outcome.
        TheDummyAledMeshOnCameraChecker.transform.position = new Vector3(0f, -1000, 0f);
    }


    protected override void OnStart()
    {
        base.OnStart();
        _navAgent = GetComponent<NavMeshAgent>();

        // Replaces the injected dummy with the instance Finder returns.
        TheDummyAledMeshOnCameraChecker = Finder.FindMe<DummyAledMeshOnCameraChecker>();
    }

    public void LateUpdate()
    {
        LateUpdateMethod(_navAgent,TheAledMoverId);
    }

    public bool IsDifferentFromPreviousPoint()
    {
        return _isPreviousPointDifferentFromNow;
    }

    void LateUpdateMethod(NavMeshAgent _navAgent, AledMoverId TheAledMoverId)
    {
        // With the agent inactive nothing is updated, so both flags keep their last values.
        if (!_navAgent.isActiveAndEnabled)
        {
            return;
        }
        {
            Line leftRay = GetLeftRayLine();
            if (leftRay != null)
            {
                _leftRayLine = leftRay;
            }
            Line rightRay = GetRightRayLine();
            if (rightRay != null)
            {
                _rightRayLine = rightRay;
            }

            UpdateAledPositioner(_navAgent);
            // All three conditions depend on this frame's UpdateAledPositioner, so it must run
            // first.
            if (IsAledFarEnoughAwayFromPlayer() &&  IsDifferentFromPreviousPoint() && StateController.IsAiControlled())
            {
                ResolveAledPlacement(TheAledMoverId);
            }
        }
    }

    [Inject] public LordeNor TheGui { get; set; }

    private void UpdateAledPositioner(NavMeshAgent _navAgent)
    {

        // Returns true when the agent is not active and enabled, after setting the far-enough
        // flag, and the path work is skipped.
        if (IsNavAgentActive(_navAgent)) return;

        DrawLeftAndRightRayLine();
        CalculatePointDatas();
        AledConditionalChecker();

    }

    private bool IsNavAgentActive(NavMeshAgent _navAgent)
    {
        if (!_navAgent.isActiveAndEnabled)
        {
            _isAledFarEnoughAwayFromPlayer = true;
            return true;
        }

        return false;
    }

    private void AledConditionalChecker()
    {
        if (_pointDatas.Count > 0)
        {
            _point = _pointDatas[_pointDatas.Count - 1];
        }

        // Example: a 12-unit path with the mesh off camera qualifies; an 8-unit path does not,
        // since it must exceed MAX_PLACING_DISTANCE (10).
        _isAledFarEnoughAwayFromPlayer = _point != null && MAX_PLACING_DISTANCE < _distance
                                                        && !TheAledMeshOnCameraChecker.IsVisibleOnCamera();
        // True on the first evaluation or when the point moved over 1 unit; from (0,0,0) to
        // (0.5,0,0.5) is about 0.71, so it is false.
        _isPreviousPointDifferentFromNow = (_previousPoint == null ||
                                            (_point != null &&
                                            Vector3.Distance(_point.Value,_previousPoint.Value) >1f));
        // Saved after the comparison, null included, so the next frame compares against this one.
        _previousPoint = _point;
    }

    private void CalculatePointDatas()
    {
        Vector3 aledPosition = transform.position;
        Vector3 playerPosition = ThePlayer.GetPlayerTransformObject().TheTransform.position;
        NavMeshPath navMeshPath = _navAgent.GetPath(playerPosition);
        Vector3[] pointsInPath = navMeshPath.corners;
        var vectorPath = new CalraTec.Objects.VectorPath(aledPosition, playerPosition, pointsInPath);
        // Path length along the corners from agent to player, not the straight-line distance.
        _distance = vectorPath.GetPathLength();
        // Reset each frame so stale points never carry over; with fewer than two corners the loop
        // runs zero times and _point stays null.
        _point = null;
        _pointDatas = new List<Vector3?>();
        for (int i = 1; i < navMeshPath.corners.Length; ++i)
        {
            var pathLine =
                new
                    Line(navMeshPath.corners[i - 1]
                        .GetPlaner(), navMeshPath.corners[i]
            .GetPlaner());
            IntersectionData leftInterData = _leftRayLine.LineAsRayIntersectsLineSegment(pathLine);
            IntersectionData rightInterData = _rightRayLine.LineAsRayIntersectsLineSegment(pathLine);
            // At most one of the two intersections is handed on per segment.
            ProcessLeftAndRightPoint(leftInterData, rightInterData,vectorPath);

            pathLine.Draw3DXZ(4f,Color.red);
        }
    }

    private void ProcessLeftAndRightPoint(IntersectionData leftInterData, IntersectionData rightInterData
    , CalraTec.Objects.VectorPath vectorPath)
    {
        if (leftInterData.IsIntersecting() && ShouldUseLeftIntersectionData(leftInterData, rightInterData))
        {
            leftInterData.AddPointOnIntersectingPath(vectorPath, Color.blue, TheDistance, _pointDatas, true);

        }
        else if (rightInterData.IsIntersecting())
        {
            rightInterData.AddPointOnIntersectingPath(vectorPath, Color.red, TheDistance, _pointDatas, true);
        }
    }

    private void DrawLeftAndRightRayLine()
    {
        _leftRayLine.Draw3DXZ(2f,Color.cyan);
        _rightRayLine.Draw3DXZ(2f,Color.cyan);
    }

    /// <summary>
    /// When only one ray intersects it returns true, so the caller uses left if it intersects and
    /// otherwise right; when both do, left wins only if its GetDistanceFromLineStart is the larger.
    /// </summary>
    private bool ShouldUseLeftIntersectionData(IntersectionData leftData, IntersectionData rightData)
    {

        bool canLeftAndRightIntersect = leftData.IsIntersecting() && rightData.IsIntersecting();
        bool isLeftPointCloserToAledThanRightPoint =
            leftData.GetDistanceFromLineStart() > rightData.GetDistanceFromLineStart();
        return !canLeftAndRightIntersect ? true : isLeftPointCloserToAledThanRightPoint;

    }

}
