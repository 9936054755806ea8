public class MoveEventArgs : PointerEventArgs
{
}
