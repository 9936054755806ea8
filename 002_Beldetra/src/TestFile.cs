/*
 * Serializable test payload with a single string field that starts out empty.
 */
using System;


[Serializable]
public class TestFile {
    public string TheString = string.Empty;
}
