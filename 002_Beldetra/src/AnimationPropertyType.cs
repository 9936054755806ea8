/// <summary>
/// Four animator property kinds: Trigger 0, Bool 1, Float 2, Position 3.
/// </summary>
public enum AnimationPropertyType
{
    Trigger,
    Bool,
    Float,
    Position
}
