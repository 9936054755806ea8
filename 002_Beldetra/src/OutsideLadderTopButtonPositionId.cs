/// <summary>
/// Marker whose position OutsideLadderId copies onto the ladder's item to place it at the top.
/// </summary>
public class OutsideLadderTopButtonPositionId : Id
{
    public OutsideLadderTopButtonPositionId ()
    {

    }
}
