/*
 * Unity component that creates the HelloWorldContext when its object wakes.
 */
using strange.extensions.context.impl;

namespace RalraNor.BeldetraMVC.Game
{
	public class HelloWorldBootstrap : ContextView
	{
		void Awake()
		{
			context = new HelloWorldContext(this);
		}
	}
}
