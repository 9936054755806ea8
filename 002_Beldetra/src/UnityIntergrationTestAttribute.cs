/*
 * A marker for methods that UnityIntergrationTestFixture runs as tests; it carries no data.
 */
using System;

[AttributeUsage(AttributeTargets.Method, Inherited = true)]
public class UnityIntergrationTestAttribute : Attribute
{
}
