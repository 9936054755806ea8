/*
 * ContextView that builds a TestingRefactorContext around itself in Awake.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace TestingRefactor
{
	public class Bootstrap : ContextView
	{
		protected void Awake()
		{
			context = new TestingRefactorContext(this);
		}
	}
}
