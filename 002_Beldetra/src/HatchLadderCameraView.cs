
/// <summary>
/// View whose Camera HatchLadderCameraMediator fetches; it adds no members to InteractMapView.
/// </summary>
public class HatchLadderCameraView : InteractMapView
{

}
