using System;
using strange.framework.api;

namespace strange.framework.impl
{
	/// <summary>
	/// Holds one value or a list of values for a binding, depending on constraint; the list is
	/// stored as an array that is rebuilt on each change.
	/// </summary>
	public class SemiBinding : ISemiBinding, IManagedList
	{
		public SemiBinding()
		{
			// Default is a single value, so each Add replaces the previous one until the
			// constraint is changed.
			constraint = BindingConstraintType.ONE;
			uniqueValues = true;
		}

		public Enum constraint { get; set; }

		/// Pevents saving multiple instances of the same value
		public bool uniqueValues { get; set; }

		/// Add an object to the end of the value list
		public IManagedList Add(object o)
		{
			// A ONE constraint, or the first Add, starts a fresh one-slot array; any earlier value
			// is dropped.
			if (objectValue == null || (BindingConstraintType)constraint == BindingConstraintType.ONE)
			{
				//If this is a ONE constraint we will always overwrite
				objectValue = new object[1];
			}
			else
			{
				//If uniqueValues == true, check each value before insertion

				if (uniqueValues)
				{
					int aa = objectValue.Length;
					for (int a = 0; a < aa; a++)
					{
						// Comparison calls Equals on the stored value, so a null stored in the
						// list throws here when uniqueValues is on.
						object val = objectValue[a];
						if (val.Equals(o))
						{ //Already found. Move along.
							return this;
						}
					}
				}

				//Add slot, copy old values and proceed
				object[] tempValue = objectValue;
				int bb = tempValue.Length;
				// Growing by one slot per Add copies the whole array, so adding n values one at a
				// time costs about n squared copies; for example, the fourth Add copies three
				// values.
				objectValue = new object[bb + 1];
				tempValue.CopyTo(objectValue, 0);
			}
			//Add new item to end
			objectValue[objectValue.Length - 1] = o;
			return this;
		}

		//Add a list of values in a single hit
		public IManagedList Add(object[] list)
		{
			// Each value goes through the single Add, so duplicate and ONE-constraint rules apply
			// per item; under ONE only the last item remains.
			foreach (object o in list)
			{
				Add(o);
			}
			return this;
		}

		//Remove an object, if found
		public IManagedList Remove(object o)
		{
			int aa = objectValue == null ? 0 : objectValue.Length;
			// A null list is treated as already clear. The comparison with the array itself only
			// matches when the caller passes that exact array.
			if (o.Equals(objectValue) || objectValue == null)
			{ //Clear if it's the only member
				objectValue = null;
				return this;
			}
			for (int a = 0; a < aa; a++)
			{
				object val = objectValue[a];
				if (o.Equals(val))
				{
					spliceValueAt(a);
					// Only the first equal value is removed; later duplicates stay.
					break;
				}
			}
			return this;
		}

		//Remove in bulk
		public IManagedList Remove(object[] list)
		{
			foreach (object o in list)
			{
				Remove(o);
			}
			return this;
		}

		public virtual object value
		{
			get
			{
				// Under ONE the caller gets the bare value, otherwise the whole array, so callers
				// must check the constraint before casting.
				if (constraint.Equals(BindingConstraintType.ONE))
				{ //Return the single value, if there is one, or null
					return objectValue != null ? objectValue[0] : null;
				}
				else
				{  //Return whatever's there, including null
					return objectValue;
				}
			}
		}

		//Splice a value out of an array
		protected void spliceValueAt(int splicePos)
		{
			// The new array is one shorter; for example, splicing index 1 out of [a, b, c] gives
			// [a, c]. splicePos must be a valid index, or the last element overflows the shorter
			// array.
			object[] tempVal = new Object[objectValue.Length - 1];
			int reindex = 0;
			int aa = objectValue.Length;
			for (int a = 0; a < aa; a++)
			{
				if (a == splicePos)
				{
					// After the removed slot, each later element shifts down by one.
					reindex = -1;
				}
				else
				{
					tempVal[a + reindex] = objectValue[a];
				}
			}
			// Removing the last value leaves null rather than an empty array, matching what value
			// and Add expect for an empty binding.
			objectValue = tempVal.Length > 0 ? tempVal : null;
		}

		//This is the object that will be returned as value
		protected object[] objectValue;
	}
}
