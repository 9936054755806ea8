/*
 * Wheel animator parameter names as string constants, so each name is spelled in one place.
 */
namespace Beldetra.InteractionWheel
{
	public class WheelAnimatorParams
	{
		public const string I_WHEEL = "iwheel";
		public const string BUTTON = "button";
		public const string GRAB = "grab";
		public const string OPTION = "option";
		public const string RERUN = "Rerun";
		public const string ELEMENT_EXIT = "ElementExit";
		public const string MOUSE_CON = "MouseCon";
	}
}
