/*
 * Gives the inventory animator named state paths and parameter names, and wraps each parameter in
 * a typed property that reads and writes through the base driver's Get/Set calls. The "dip"
 * methods set the open, equip, use, empty and emptyWithActive bools all at once from a flag set,
 * so each preset leaves only its own flag on. The pop trigger, the selection int and the button
 * bool are separate from that group and are not touched by the presets.
 */
using Calratec.Extensions;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class InventoryAnimatorDriver : AnimatorDriver
	{
		#region state constants

		/// <summary>
		/// Full "Layer.State" paths; the state classes in MechanimStates pass these to bind
		/// themselves to animator states.
		/// </summary>
		public const string CLOSE_STATE = "Base Layer.Close";
		public const string IDLE_STATE = "Base Layer.Idle";
		public const string OPEN_STATE = "Base Layer.Open-Idle";
		public const string OPENING_STATE = "Base Layer.Open";
		public const string EQUIP_STATE = "Base Layer.Equip";

		public const string USE_STATE = "Base Layer.Use";
		public const string OPEN_MOTH = "Base Layer.Open-Moth";
		public const string OPEN_NOTHING = "Base Layer.Open-Nothing";
		public const string SELECT_ONE = "Selected.Select1";
		public const string SELECT_TWO = "Selected.Select2";
		public const string POP_ACTIVE_ITEM_STATE = "Base Layer.Pop Active Item";

		#endregion

		#region parameter constants

		public const string OPEN_PARAM = "open";
		public const string SELECTION_PARAM = "selection";
		public const string EQUIP_PARAM = "equip";
		public const string USE_PARAM = "use";
		public const string EMPTY_PARAM = "empty";
		public const string EMPTY_WITH_ACTIVE_PARAM = "emptyWithActive";
		public const string POP_ACTIVE_ITEM_PARAM = "PopActiveItem";
		public const string DISPLAY_INVENTORY_BUTTON = "DisplayInvButton";

		#endregion

		/// <summary>
		/// Close is 0 (no bits), so passing it clears every bool in SetDipState; CloseEquip is the
		/// same value as Equip.
		/// </summary>
		[System.Flags]
		public enum DipFlags
		{
			Open = 1 << 0,
			Equip = 1 << 1,
			Use = 1 << 2,
			Empty = 1 << 3,
			EmptyWithActive = 1 << 4,

			Close = 0,
			CloseEquip = Equip
		}

		public bool Open
		{
			get { return GetBool(OPEN_PARAM); }
			set { SetBool(OPEN_PARAM, value); }
		}
		
		public int Selection
		{
			get { return GetInt(SELECTION_PARAM); }
			set { SetInt(SELECTION_PARAM, value); }
		}
		
		public bool Equip
		{
			get { return GetBool(EQUIP_PARAM); }
			set { SetBool(EQUIP_PARAM, value); }
		}
		
		public bool Use
		{
			get { return GetBool(USE_PARAM); }
			set { SetBool(USE_PARAM, value); }
		}
		
		public bool Empty
		{
			get { return GetBool(EMPTY_PARAM); }
			set { SetBool(EMPTY_PARAM, value); }
		}
		
		public bool EmptyWithActive
		{
			get { return GetBool(EMPTY_WITH_ACTIVE_PARAM); }
			set { SetBool(EMPTY_WITH_ACTIVE_PARAM, value); }
		}

		public void SetPopActiveItem()
		{
			SetTrigger(POP_ACTIVE_ITEM_PARAM);
		}

		public void ResetPopActiveItem()
		{
			ResetTrigger(POP_ACTIVE_ITEM_PARAM);
		}

		/// <summary>
		/// Clearing a still-pending trigger before setting it means repeated calls leave one set
		/// trigger rather than stacking requests.
		/// </summary>
		public void AutoPopActiveItem()
		{
			ResetPopActiveItem();
			SetPopActiveItem();
		}

		public bool DisplayInventoryButton
		{
			get { return GetBool(DISPLAY_INVENTORY_BUTTON); }
			set { SetBool(DISPLAY_INVENTORY_BUTTON, value); }
		}
		
		/// <summary>
		/// Every bool is written, false included, so earlier flags are cleared; for example
		/// Open|Use sets open and use true and equip, empty and emptyWithActive false.
		/// </summary>
		public void SetDipState(DipFlags dipFlags)
		{
			Open = dipFlags.HasFlag(DipFlags.Open);
			Equip = dipFlags.HasFlag(DipFlags.Equip);
			Use = dipFlags.HasFlag(DipFlags.Use);
			Empty = dipFlags.HasFlag(DipFlags.Empty);
			EmptyWithActive = dipFlags.HasFlag(DipFlags.EmptyWithActive);
		}

		public void DipToOpenNormal()
		{
			SetDipState(DipFlags.Open);
		}

		/// <summary>
		/// The moth opening is driven by the Empty flag alone, which also turns open off.
		/// </summary>
		public void DipToOpenMoth()
		{
			SetDipState(DipFlags.Empty);
		}

		public void DipToOpenNothing()
		{
			SetDipState(DipFlags.EmptyWithActive);
		}

		public void DipToClose()
		{
			SetDipState(DipFlags.Close);
		}

		/// <summary>
		/// Passes Equip alone, so open goes false in the same step that equip goes true.
		/// </summary>
		public void DipToCloseWithEquip()
		{
			SetDipState(DipFlags.Equip);
		}
		
		public void DipToUse()
		{
			SetDipState(DipFlags.Use);
		}
	}
}
