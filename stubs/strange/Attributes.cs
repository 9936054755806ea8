// Replaces StrangeIoC's injection attributes (global namespace): [Inject] and [Inject(name)] on
// properties and fields, [PostConstruct] with an optional priority, [Construct] on the constructor
// the injector calls, [Deconstruct] on the methods it calls when an object is let go.
using System;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
	public InjectAttribute()
	{
	}

	public InjectAttribute(object n)
	{
		name = n;
	}

	public object name { get; set; }
}

/// Lower priorities run first; an unnumbered [PostConstruct] counts as 1.
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class PostConstructAttribute : Attribute
{
	public PostConstructAttribute()
	{
		priority = 1;
	}

	public PostConstructAttribute(int p)
	{
		priority = p;
	}

	public int priority { get; set; }
}

[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = true)]
public class ConstructAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class DeconstructAttribute : Attribute
{
}
