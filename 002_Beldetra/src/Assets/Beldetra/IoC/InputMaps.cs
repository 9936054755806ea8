/*
 * Names the game's logical inputs in two sets: single buttons and inputs read on two axes.
 */
namespace Assets.Beldetra.IoC
{
	public enum ButtonGameInputs
	{
		Select,
		Cancel,
		Inventory,
		Examine,
		LeftAuxiliary,
		RightAuxiliary,
		Pause,
		Run,
		LeftAuxiliary2,
		RightAuxiliary2,
		PCAlternatingButton1,
		PCAlternatingButton2,
		PCSwitchRoverMode
	}
	public enum TwoAxisGameInputs
	{
		Move,
		InventorySelect,
		AuxiliaryMove,
		PCRoverMove
	}
}
