using System;

// Delegate that takes a string GUID and returns a string GUID
public delegate string GUIDFromPathDelegate(string guid);
