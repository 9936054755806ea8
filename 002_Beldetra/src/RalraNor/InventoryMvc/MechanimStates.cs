/*
 * StateKit states bound to the inventory animator's state paths through the driver constants.
 * Their begin and end hooks use _context, the InventoryAnimatorView, to dispatch its signals or
 * call its methods. This lets animation states trigger reorders, rescales, open and closed events,
 * and flag resets.
 */
using Prime31.StateKit;

namespace RalraNor.InventoryMvc
{
	public class EquipState : SKMecanimState<InventoryAnimatorView>
	{
		public EquipState() : base(InventoryAnimatorDriver.EQUIP_STATE)
		{
		}

		/// <summary>
		/// Entering equip reorders the inventory, so the view shows the model's new active item.
		/// </summary>
		public override void begin()
		{
			_context.TheReorderInventoryNotify.Dispatch();
		}
	}

	public class IdleState : SKMecanimState<InventoryAnimatorView>
	{
		public IdleState() : base(InventoryAnimatorDriver.IDLE_STATE)
		{
		}

		/// <summary>
		/// Rescales the icons and reports that the inventory has closed.
		/// </summary>
		public override void begin()
		{
			_context.TheRescaleIconsNotify.Dispatch();
			_context.TheHasClosedSignal.Dispatch();
		}

		public override void end()
		{
			_context.TheRescaleIconsNotify.Dispatch();
		}
	}

	public class OpenIdleState : SKMecanimState<InventoryAnimatorView>
	{
		public OpenIdleState() : base(InventoryAnimatorDriver.OPEN_STATE)
		{
		}

		public override void begin()
		{
			_context.TheHasOpenedSignal.Dispatch();
		}
	}

	public class OpenMothState : SKMecanimState<InventoryAnimatorView>
	{
		public OpenMothState() : base(InventoryAnimatorDriver.OPEN_MOTH)
		{
		}

		/// <summary>
		/// Leaving the moth state clears the dip flags, so Empty does not stay set.
		/// </summary>
		public override void end()
		{
			_context.CloseNormal();
		}
	}

	public class OpenNothingState : SKMecanimState<InventoryAnimatorView>
	{
		public OpenNothingState() : base(InventoryAnimatorDriver.OPEN_NOTHING)
		{
		}

		/// <summary>
		/// Leaving this state clears the dip flags, so EmptyWithActive does not stay set.
		/// </summary>
		public override void end()
		{
			_context.CloseNormal();
		}
	}

	public class OpenState : SKMecanimState<InventoryAnimatorView>
	{
		public OpenState() : base(InventoryAnimatorDriver.OPENING_STATE)
		{
		}

		public override void end()
		{
		}
	}

	public class PopActiveItemState : SKMecanimState<InventoryAnimatorView>
	{
		public PopActiveItemState() : base(InventoryAnimatorDriver.POP_ACTIVE_ITEM_STATE)
		{
		}

		public override void begin()
		{
			_context.TheRescaleIconsNotify.Dispatch();
		}

		public override void end()
		{
			_context.TheRescaleIconsNotify.Dispatch();
		}
	}

	public class UseState : SKMecanimState<InventoryAnimatorView>
	{
		public UseState() : base(InventoryAnimatorDriver.USE_STATE)
		{
		}

		/// <summary>
		/// Reorders after use, since the model has dropped the active item, then clears the dip
		/// flags.
		/// </summary>
		public override void end()
		{
			_context.TheReorderInventoryNotify.Dispatch();
			_context.CloseNormal();
		}
	}
}
