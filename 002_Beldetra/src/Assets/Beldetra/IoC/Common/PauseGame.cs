/*
 * A payload-free signal type whose listeners receive no arguments.
 */
using strange.extensions.signal.impl;

namespace Calratec.Scripts
{
	public class PauseGame : Signal{}
}
