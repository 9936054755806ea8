/*
 * Each nested id class carries zero to two ItemFactoryLinkUp attributes. The theory loads
 * InsideImperialise so that the level entries have a level to match, then passes one id to
 * CreateGenericFactory with a fresh binder. It then lists which of the three probed item types got
 * a binding.
 */
using System;
using System.Linq;
using Beldetra.ItemCollector;
using Beldetra.Loader;
using strange.extensions.injector.impl;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The item factory reflection the level contexts bind their items with: an id's entry for the
	/// loaded level wins, else its first DEFAULT entry; an id with neither, or no entry at all,
	/// gets no item.
	/// </summary>
	public class ItemFactoryTests
	{
		/// <summary>
		/// The level entry matches the loaded level, so only GerteaItem is bound and the default is
		/// skipped.
		/// </summary>
		[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(GerteaItem), typeof(GerteaFactory))]
		[ItemFactoryLinkUp(typeof(FlagpoleItem), typeof(FlagpoleItemFactory))]
		class LevelAndDefaultId : ItemId { }

		/// <summary>
		/// The level entry names another level, so the default FlagpoleItem is bound.
		/// </summary>
		[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(GerteaItem), typeof(GerteaFactory))]
		[ItemFactoryLinkUp(typeof(FlagpoleItem), typeof(FlagpoleItemFactory))]
		class OtherLevelAndDefaultId : ItemId { }

		/// <summary>
		/// Both entries match the level, so both items are bound.
		/// </summary>
		[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(GerteaItem), typeof(GerteaFactory))]
		[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(TelescopeItem), typeof(TelescopeFactory))]
		class TwoForTheLevelId : ItemId { }

		/// <summary>
		/// The only entry is for another level and there is no default, so nothing is bound.
		/// </summary>
		[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(GerteaItem), typeof(GerteaFactory))]
		class OtherLevelOnlyId : ItemId { }

		class UnlinkedId : ItemId { }

		static readonly Type[] items = { typeof(GerteaItem), typeof(FlagpoleItem), typeof(TelescopeItem) };

		[Theory]
		[InlineData(typeof(LevelAndDefaultId), new[] { typeof(GerteaItem) })]
		[InlineData(typeof(OtherLevelAndDefaultId), new[] { typeof(FlagpoleItem) })]
		[InlineData(typeof(TwoForTheLevelId), new[] { typeof(GerteaItem), typeof(TelescopeItem) })]
		[InlineData(typeof(OtherLevelOnlyId), new Type[0])]
		[InlineData(typeof(UnlinkedId), new Type[0])]
		public void AnIdGetsTheItemsOfItsEntryForTheLevelElseItsDefault(Type id, Type[] expected)
		{
			Game.Start("InsideImperialise");
			var binder = new CrossContextInjectionBinder();

			new BeldetraContextBody().CreateGenericFactory(binder, id);

			// Where keeps the order of items, so each expected array must follow that order.
			Assert.Equal(expected, items.Where(item => binder.GetBinding(item) != null));
			// Each bound item also needs a binding for its closed GenericItemIdInitializer type.
			Assert.Equal(expected, items.Where(item => binder.GetBinding(typeof(GenericItemIdInitializer<>).MakeGenericType(item)) != null));
		}
	}
}
