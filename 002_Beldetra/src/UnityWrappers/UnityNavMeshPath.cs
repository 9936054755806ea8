/*
 * Wraps a Unity NavMeshPath behind IUnityNavMeshPath, forwarding corner and status reads and the
 * two corner methods to the held path. Instances come only from CreateInstance or the ToUnity
 * extension.
 */
using UnityEngine.AI;
namespace UnityWrappers
{
    public class UnityNavMeshPath : IUnityNavMeshPath
    {
        private NavMeshPath _theNavMeshPath;

        private UnityNavMeshPath(NavMeshPath theNavMeshPath)
        {
            TheNavMeshPath = theNavMeshPath;
        }

        public NavMeshPath TheNavMeshPath
        {
            get
            {
                return _theNavMeshPath;
            }

            set
            {
                _theNavMeshPath = value;
            }
        }

        public static IUnityNavMeshPath CreateInstance(NavMeshPath theNavMeshPath)
        {
            // The static object.Equals returns true for a null reference and otherwise defers to
            // the path's own Equals, so a null path yields a null wrapper instead of one that
            // would throw on first use.
            return Equals(theNavMeshPath, null) ? null : new UnityNavMeshPath(theNavMeshPath);
        }

        public UnityEngine.Vector3[] corners
        {
            get
            {
                return _theNavMeshPath.corners;
            }
        }

        public NavMeshPathStatus status
        {
            get
            {
                return _theNavMeshPath.status;
            }
        }

        public int GetCornersNonAlloc(UnityEngine.Vector3[] results)
        {
            return _theNavMeshPath.GetCornersNonAlloc(results);
        }

        public void ClearCorners()
        {
            _theNavMeshPath.ClearCorners();
        }
    }

    public static class UnityNavMeshPathExtension
    {
        public static IUnityNavMeshPath ToUnity(this NavMeshPath theNavMeshPath)
        {
            return UnityNavMeshPath.CreateInstance(theNavMeshPath);
        }
    }
}
