/*
 * True for generic types and for types named T or T[].
 */
using System;


public static class TypeExtensions
{
    public static bool IsGeneric( this Type theType )
    {
        return theType.IsGenericType || theType.Name == "T" || theType.Name == "T[]";
    }
}
