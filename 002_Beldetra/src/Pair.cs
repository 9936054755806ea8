/// <summary>
/// Holds two values, Left settable and Right fixed after construction, with value equality: two
/// pairs are equal only when both are exactly Pair&lt;T1,T2&gt; and each side matches by
/// object.Equals, and the hash XORs Left's hash times 397 with Right's.
/// </summary>
public class Pair<T1, T2>
{
    public Pair(T1 t1, T2 t2)
    {
        Left = t1;
        Right = t2;
    }

    public T1 Left { get; set; }

    public T2 Right { get; private set; }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != typeof (Pair<T1, T2>)) return false;
        return Equals((Pair<T1, T2>) obj);
    }

    public bool Equals(Pair<T1, T2> obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        return Equals(obj.Left, Left) && Equals(obj.Right, Right);
    }

    public override int GetHashCode()
    {
        return (Left.GetHashCode()*397) ^ Right.GetHashCode();
    }
}
