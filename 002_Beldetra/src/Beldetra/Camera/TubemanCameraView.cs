/*
 * An InteractMapView subclass with no members. TubemanCameraMediator is injected with it.
 */
namespace Beldetra.Camera
{
    public class TubemanCameraView : InteractMapView
    {
    }
}
