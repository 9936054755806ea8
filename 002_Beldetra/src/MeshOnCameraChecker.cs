/*
 * MeshOnCameraChecker caches its child renderers at start and reports whether any of their bounds
 * touch the main camera's frustum. The dummy subclass moves itself down to y = -1000 at start.
 */
using Calratec.Extensions;
using Calratec.Scripts;
using UnityEngine;

public class DummyAledMeshOnCameraChecker: MeshOnCameraChecker
{
    protected override void OnStart()
    {
        base.OnStart();
        
        Vector3 pos = transform.position;
        pos = pos.SetY(-1000);
        transform.position = pos;
    }
}


public class MeshOnCameraChecker: PauseableView
{
    private Renderer[] _renders;

    protected override void OnStart()
    {
        base.OnStart();
        // Renderers are cached once, so any added later are not tested.
        _renders = transform.GetComponentsInChildren<Renderer>();
    }

    public bool IsVisibleOnCamera()
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(Camera.main);
        for (int i = 0; i < _renders.Length; i++)
        {
            Renderer renderer = _renders[i];
            // Only the frustum is tested, so a mesh hidden behind other geometry still counts as
            // visible.
            if (GeometryUtility.TestPlanesAABB(planes, renderer.bounds))
            {
                return true;
            }
        }

        // This is also the result when there are no renderers.
        return false;
    }
}
