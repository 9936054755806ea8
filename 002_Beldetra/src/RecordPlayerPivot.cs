/// <summary>
/// Marker Id for the record player's pivot.
/// </summary>
public class RecordPlayerPivot : Id {}
