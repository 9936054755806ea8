public class FrogSetDownPivotId : Id
{
}
