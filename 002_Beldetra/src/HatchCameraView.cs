
/// <summary>
/// View whose Camera HatchCameraMediator fetches; it adds no members to InteractMapView.
/// </summary>
public class HatchCameraView : InteractMapView
{

}
