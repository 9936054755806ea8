/*
 * Tells whether the player should be prompted to get the frog or the cheese: each is needed once
 * its story state is complete and the item is not held.
 */
using Beldetra.Inventory;
using Beldetra.Story.Model;

public class FrogAndCheeseManager : IFrogAndCheeseManager
{
	[Inject]
	public IStoryManager StoryManager { get; set; }
	
	[Inject]
	public InventorySlotManager SlotManager { get; set; }
	
	[Inject]
	public FrogItem Frog { get; set; }
	
	[Inject]
	public CheeseSliceItem Cheese { get; set; }
	
	public bool NeedFrog()
	{
		return StoryManager.isStateComplete(Beldetra.Story.StoryStates.GainFrog) && !HasFrog();
	}

	public bool NeedCheese()
	{
		return StoryManager.isStateComplete(Beldetra.Story.StoryStates.FindCheddar) && !HasCheese();
	}
	
	private bool HasFrog() { return SlotManager.HasItem(Frog); }
	private bool HasCheese() { return SlotManager.HasItem(Cheese) || FrogHasCheese(); }
	/// <summary>
	/// The frog counts as carrying cheese only while it is in the inventory and no longer in its
	/// normal state.
	/// </summary>
	private bool FrogHasCheese() { return HasFrog() && !Frog.IsNormal(); }
}
