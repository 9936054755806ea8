/*
 * Finds the active and deactivated icon objects and initialises each to get its use icon. It then
 * changes both sprites together, either to an item icon's pair or back to the sprites captured at
 * initialisation. A null sprite in the pair leaves that icon's current sprite in place.
 */
using Beldetra.Common;

namespace Beldetra.InteractionWheel
{
	public class InteractiveWheelUseIconManager
	{
		public InteractiveWheelUseIcon ActiveUseIcon;
		public InteractiveWheelUseIcon DeactivatedIcon;

		public void Init()
		{
			var activeId = Finder.FindId<InteractionWheelActiveIconId>();
			activeId.Init();
			ActiveUseIcon = activeId.UseIcon;

			var deactivatedId = Finder.FindId<InteractionWheelDeactivatedIconId>();
			deactivatedId.Init();
			DeactivatedIcon = deactivatedId.UseIcon;
		}

		public void SetToDefault()
		{
			ActiveUseIcon.SetIconToDefault();
			DeactivatedIcon.SetIconToDefault();
		}

		public void SetIcons(ItemIcon itemIcon)
		{
			ActiveUseIcon.SetIcon(itemIcon.ActiveIconSprite);
			DeactivatedIcon.SetIcon(itemIcon.DeactivatedIconSprite);
		}
	}
}
