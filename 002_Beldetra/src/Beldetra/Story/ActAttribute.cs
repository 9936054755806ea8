/*
 * Tags a StoryStates member with the act name that GetAct returns.
 */
using System;

namespace Beldetra.Story
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ActAttribute : Attribute
	{
		public string Act;

		public ActAttribute(string act)
		{
			Act = act;
		}
	}
}
