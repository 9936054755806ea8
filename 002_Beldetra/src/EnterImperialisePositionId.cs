/// <summary>
/// Position id.
/// Imperialise enter position. In pos.
/// </summary>
[System.Serializable]
public class EnterImperialisePositionId : Id{}
