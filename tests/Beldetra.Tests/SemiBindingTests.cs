/*
 * Checks how SemiBinding stores what it is given. Left at its default constraint, it holds one
 * value that each Add replaces. Under MANY it keeps an ordered list, drops repeats only when
 * uniqueValues is set, and turns to null once Remove empties it.
 */
using strange.framework.api;
using strange.framework.impl;
using Xunit;

namespace Beldetra.Tests
{
	public class SemiBindingTests
	{
		static SemiBinding many(bool uniqueValues, params object[] values)
		{
			var binding = new SemiBinding { constraint = BindingConstraintType.MANY, uniqueValues = uniqueValues };
			binding.Add(values);
			return binding;
		}

		[Fact]
		public void UnderOneEachAddReplacesTheValueAndAListLeavesItsLast()
		{
			var binding = new SemiBinding();
			Assert.Null(binding.value);
			binding.Add("a");
			binding.Add("b");
			Assert.Equal("b", binding.value);
			// An array under the default constraint is not kept whole: its last element, "d",
			// becomes the value.
			binding.Add(new object[] { "c", "d" });
			Assert.Equal("d", binding.value);
			binding.Remove("d");
			Assert.Null(binding.value);
		}

		[Theory]
		[InlineData(true, new object[] { "a", "b" })]
		[InlineData(false, new object[] { "a", "b", "a" })]
		public void UnderManyValuesAreKeptInOrderAndRepeatsOnlyWhenNotUnique(bool uniqueValues, object[] expected)
		{
			Assert.Equal(expected, many(uniqueValues, "a", "b", "a").value);
		}

		/// <summary>
		/// Removing "a" from {a,b,a} takes out only the first, leaving {b,a}; an absent value
		/// leaves the list as it was.
		/// </summary>
		[Theory]
		[InlineData(new object[] { "a", "b", "c" }, "b", new object[] { "a", "c" })]
		[InlineData(new object[] { "a", "b", "a" }, "a", new object[] { "b", "a" })]
		[InlineData(new object[] { "a", "b" }, "x", new object[] { "a", "b" })]
		[InlineData(new object[] { "a" }, "a", null)]
		[InlineData(new object[0], "a", null)]
		public void RemoveTakesOutTheFirstEqualValueAndAnEmptyListIsNull(object[] values, string removed, object[] expected)
		{
			SemiBinding binding = many(false, values);
			binding.Remove(removed);
			Assert.Equal(expected, binding.value);
		}
	}
}
