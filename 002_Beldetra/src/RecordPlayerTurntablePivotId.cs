/// <summary>
/// Marker Id for the turntable pivot that RecordPlayerItem looks up.
/// </summary>
public class RecordPlayerTurntablePivotId : Id 
{
}
