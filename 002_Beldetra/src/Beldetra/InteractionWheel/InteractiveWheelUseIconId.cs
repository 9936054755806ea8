/*
 * Id component that creates and initialises its InteractiveWheelUseIcon once; later Init calls
 * return early.
 */
namespace Beldetra.InteractionWheel
{
	public class InteractiveWheelUseIconId : Id
	{
		public InteractiveWheelUseIcon UseIcon;

		public override void Init()
		{
			if(UseIcon != null)
			{
				return;
			}
			UseIcon = new InteractiveWheelUseIcon();
			UseIcon.Init(this);
		}
	}
}
