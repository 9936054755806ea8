/*
 * Wraps a slot's RectTransform in a plain TestableInventorySlotMono object, built on first access
 * through the property. init sets only SlotTransform, so SlotNumber stays 0 until it is assigned.
 */
using UnityEngine;

namespace Beldetra.Inventory
{
	public class InventorySlotMono : MonoBehaviour
	{
		private TestableInventorySlotMono _theTestableInventorySlotMono;
		public TestableInventorySlotMono TheTestableInventorySlotMono
		{
			get
			{
				if ( _theTestableInventorySlotMono == null )
				{
					init(); 
				}
				return _theTestableInventorySlotMono;
			}
		}

		void init()
		{

			_theTestableInventorySlotMono = new TestableInventorySlotMono()
			{
			SlotTransform = GetComponent<RectTransform>()
			};
		}
	}

	/// <summary>
	/// A plain object that is not a MonoBehaviour. InventorySlotManager.SetSelectedItem reads its
	/// SlotNumber as a list index.
	/// </summary>
	public class TestableInventorySlotMono
	{
		public RectTransform SlotTransform;
        public int SlotNumber;
    }
}
