/// <summary>
/// Wraps a byte array that counts as valid only while it is non-null. InvalidateBytes drops the
/// reference, and the parameterless constructor starts invalid.
/// </summary>
public class HoldingBytes 
{
    byte[] _bytes;

    public HoldingBytes()
    {
    }
    
    public HoldingBytes(byte[] bytes)
    {
        _bytes = bytes;
    }
    
    public void InvalidateBytes()
    {
        _bytes = null;
    }
    
    public bool IsValid()
    {
        return _bytes != null;
    }
    
    public byte[] GetBytes()
    {
        return _bytes;
    }
}
