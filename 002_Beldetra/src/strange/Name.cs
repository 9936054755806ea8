/*
 * Attribute that tags a method parameter with a single object value of any type.
 */
using System;

namespace strange {
	/// <summary>
	/// At most one may be applied to each parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
    public class Name : System.Attribute
    {
        public Name(System.Object n)
        {
			name = n;
        }

        public System.Object name { get; set; }

    }
}
