/*
 * Detects where Aled's navmesh path crosses the player's and reacts to it. Each player path
 * segment is compared with each Aled path segment, both flattened with GetPlaner, using two reused
 * Line objects. On a crossing, Aled stops and targets its own transform, or, when within 1 unit of
 * the player's destination, is given a new destination. The reaction runs for every crossing pair
 * found, not just the first.
 */
using UnityEngine.AI;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using Calratec.Extensions;

public class AledCrossingPlayerPathResolver
{
    private readonly AledMoverId _aled;
    private readonly NavMeshAgent _playerNav;
    private readonly NavMeshAgent _aledNav;
    private readonly Transform _actor;
    private readonly Line _playerLine = new Line();
    private readonly Line _aledLine = new Line();

    public AledCrossingPlayerPathResolver(AledMoverId aled)
    {
        _aled = aled;
        _playerNav = Finder.FindMe<PlayerMoveMono>().theTestPlayer.TheNavPair.GetNavAgent();
        _aledNav = aled.TheNavPair.GetNavAgent();
        _actor = aled.transform;
    }

    public void Resolve()
    {
        // Without a path on either agent there are no corners to compare, so nothing happens.
        if (!_aledNav.hasPath || !_playerNav.hasPath)
            return;

        var aledPath = _aledNav.GetPath(_aledNav.destination);
        var playerPath = _playerNav.GetPath(_playerNav.destination);

        // Starting at 1 pairs corner i-1 with corner i, so a path with fewer than two corners
        // gives no segments. A 3-corner player path against a 4-corner Aled path gives 2 × 3 = 6
        // checks.
        for (int i = 1; i < playerPath.corners.Length; i++)
        {
            setLineToPathCorners(_playerLine, playerPath.corners, i);
            resolveCrossingPath(aledPath);
        }
    }

    private void setLineToPathCorners(Line line, Vector3[] corners, int i)
    {
        var a = corners[i - 1].GetPlaner();
        var b = corners[i].GetPlaner();
        line.SetLine(a, b);
    }

    private void resolveCrossingPath(NavMeshPath aledPath)
    {
        for (int i = 1; i < aledPath.corners.Length; i++)
        {
            setLineToPathCorners(_aledLine, aledPath.corners, i);
            checkForIntersectionAndResolve();
        }
    }

    private void checkForIntersectionAndResolve()
    {
        if (!_playerLine.Intersects(_aledLine))
            return;

        // More than 1 unit from the player's destination, Aled halts in place; otherwise it is
        // close enough to be sent elsewhere instead.
        if (DistanceFromAledToPlayerDestination > 1f)
        {
            _aled.StopMovementAndSetToIdle();
            _aled.TheDestinationRegionController.SetDest(_actor);
        }
        else
            _aled.TheDestinationRegionController.ChangeDestination();
    }

    private float DistanceFromAledToPlayerDestination
    {
        get { return Vector3.Distance(_actor.position, _playerNav.destination); }
    }
}
