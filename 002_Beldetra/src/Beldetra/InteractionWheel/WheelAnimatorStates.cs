/*
 * Full state paths in the wheel animator, written as layer name, a dot and state name, the form
 * Unity's Animator uses for full path names. The button states are on Base Layer, the open and
 * closing states are on iWheel-Idle, and the highlighted-element states sit on per-action layers.
 */
namespace Beldetra.InteractionWheel
{
	public class WheelAnimatorStates
	{
		public const string CLOSED = "Base Layer.idle-noselect";

		public const string SHOWING_BUTTON = "Base Layer.button-in";

		public const string HIDING_BUTTON = "Base Layer.button-out";

		public const string BUTTON_ACTIVE = "Base Layer.button-idle";

		/// <summary>
		/// Each open or closing state has a variant with an interact suffix beside a plain one,
		/// matching the interactive and grab wheels.
		/// </summary>
		public const string INTERACTIVE_OPEN = "iWheel-Idle.idle-select-interact";

		public const string GRAB_OPEN = "iWheel-Idle.idle-select";

		public const string INTERACT_ELEMENT_ON = "GrabOrInteract.interact";

		public const string GRAB_ELEMENT_ON = "GrabOrInteract.grab";

		/// <summary>
		/// Talk, look and use each have a grab variant and an interact variant.
		/// </summary>
		public const string TALK_GRAB_ELEMENT_ON = "Talk.talk";

		public const string TALK_INTER_ELEMENT_ON = "Talk.talk-interact";

		public const string LOOK_GRAB_ELEMENT_ON = "Look.look";

		public const string LOOK_INTER_ELEMENT_ON = "Look.look-interact";

		public const string USE_GRAB_ELEMENT_ON = "Use.use";

		public const string USE_INTER_ELEMENT_ON = "Use.use-interact";

		public const string INTERACTIVE_NORMAL_CLOSING = "iWheel-Idle.out-interact";

		public const string INTERACTIVE_INTERACT_CLOSING = "iWheel-Idle.out-active-interact";

		public const string INTERACTIVE_TALK_CLOSING = "iWheel-Idle.talk-interact-out";

		public const string INTERACTIVE_USE_CLOSING = "iWheel-Idle.use-interact-out";

		public const string INTERACTIVE_LOOK_CLOSING = "iWheel-Idle.look-interact-out";

		public const string GRAB_NORMAL_CLOSING = "iWheel-Idle.out";

		public const string GRAB_INTERACT_CLOSING = "iWheel-Idle.out-active";

		public const string GRAB_TALK_CLOSING = "iWheel-Idle.talk-out";

		public const string GRAB_USE_CLOSING = "iWheel-Idle.use-out";

		public const string GRAB_LOOK_CLOSING = "iWheel-Idle.look-out";
	}
}
