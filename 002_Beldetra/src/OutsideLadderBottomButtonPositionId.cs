/// <summary>
/// Marker whose position OutsideLadderId copies onto the ladder's item to place it at the bottom.
/// </summary>
public class OutsideLadderBottomButtonPositionId : Id
{
    public OutsideLadderBottomButtonPositionId ()
    {
    }
}
