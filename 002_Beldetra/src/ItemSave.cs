using System;

	/// <summary>
	/// Saved state of one item, kept in ItemSaveCollection under the full name of the item's id
	/// type: where the item is (State) and its own extra state (SpecialState).
	/// </summary>
	[Serializable]
	public class ItemSave
	{
		public string ItemName;
		public StandardItem.ItemState State;
		public int SpecialState;

		public ItemSave()
		{
		}

		public ItemSave(string itemName)
		{
			ItemName = itemName;
		}
	}
