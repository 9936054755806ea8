namespace Calratec.InputTest
{
	/// <summary>
	/// States of the pouch, set through InventorySignals.SetState. The pointer context and the
	/// slot manager name the same states in their own words.
	/// </summary>
	public enum InventoryState
	{
		Closed,
		InventoryOpen,
		Combine,
		InventoryOpenExamine,
		WaitingForAnimatorHighPri,
		WaitingForAnimatorHighPri2,

		Open = InventoryOpen,
		CombineMenuOpen = Combine,
		CombineMenu = Combine,
		ExamineOpen = InventoryOpenExamine,
		ExamineMenu = InventoryOpenExamine,
		WaitingForAnimatorToOpen = WaitingForAnimatorHighPri,
		WaitingForAnimatorOpening = WaitingForAnimatorHighPri,
		WaitingForAnimatorToClose = WaitingForAnimatorHighPri2,
		WaitingForAnimatorCloseing = WaitingForAnimatorHighPri2
	}
}
