/// <summary>
/// An empty Id marker, told apart from other markers only by its type.
/// </summary>
public class OutsideLadderBottomDestinationId : Id
{
    public OutsideLadderBottomDestinationId ()
    {

    }
}
