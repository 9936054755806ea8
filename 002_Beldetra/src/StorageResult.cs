/*
 * Wraps a raw storage result. The code is kept as an uppercase hex string with a 0x prefix, and
 * success and not-found are decided by comparing that string. Name is set once, in the
 * constructor.
 */
using Calratec;
using Calratec.Extensions;
using strange.extensions.signal.impl;
using UnityEngine;

public class StorageResult
{
    readonly uint _rawResult;
    public string Name;
    public string Code;
    
    public StorageResult(uint rawResult)
    {
        _rawResult = rawResult;
        // Hex is uppercase and unpadded; raw 0 gives "0x0" and raw 255 gives "0xFF".
        Code = "0x{0}".format(resultHex);
        SetFromRaw();
    }
    
    public bool IsSuccessful
    {
        get
        {
            return Code == "0x0";
        }
    }
    
    void SetFromRaw()
    {
        Name = "UNDEFINED";
        if(IsSuccessful)
            Name = "Success";
        
        if(IsNotFound)
        {
            Name = "Not Found/Does Not Exist";
        }
    }
    
    string resultHex
    {
        get
        {
            return _rawResult.ToString("X");
        }
    }
    
    public bool IsNotFound
    {
        get
        {
            return Code == "0x80830008";
        }
    }
    
}
