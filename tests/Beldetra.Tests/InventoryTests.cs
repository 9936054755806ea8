using System.Collections.Generic;
using Beldetra.Inventory;
using Beldetra.Story;
using Calratec.InputTest;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The inventory (job 17), examining an item up close (job 16) and using one on another
	/// (job 18). The inventory's animator plays the states its controller would enter on the
	/// parameters the game sets; the stand-in's placeholder takes only triggers.
	/// </summary>
	public class InventoryTests
	{
		/// <summary>
		/// A click on the pouch opens the inventory.
		/// </summary>
		static void open(InventoryMono inventory)
		{
			Animator animator = inventory.TheAnimator;
			Menus.Press(Object.FindObjectOfType<PouchClickableView>());
			Assert.True(animator.GetBool("open"));
			animator.Play("Base Layer.Open");
			Game.Run(2);
			animator.Play("Base Layer.Open-Idle");
			Game.Run(2);
		}

		[Fact]
		public void AnItemPickedUpGoesInASlotAndEquippingItFromTheOpenInventoryMakesItActive()
		{
			EnglishMugItemId mug = null;
			InsideLevel.Play(scene => mug = Items.Mug(scene));
			var inventory = Object.FindObjectOfType<InventoryMono>();
			var signals = Level.Get<InventorySignals>();
			var slots = Level.Get<InventorySlotManager>();
			GrabbableItem equipped = null;
			signals.ActiveItemChanged.AddListener(item => equipped = item);
			Animator animator = inventory.TheAnimator;

			// The end of a pick-up: its animation's handler gives the item to the inventory.
			signals.AddGrabItem.Dispatch(mug.GenericItem);
			Assert.Same(mug.GenericItem, slots.GetSelectedItem());
			Assert.Null(signals.GetActiveGrabItem());

			open(inventory);
			Assert.True(Level.Get<InventoryPointerInputContext>().IsInExamineState());

			Menus.Press(inventory.GetComponentInChildren<InventoryItemClickableView>());
			Assert.True(animator.GetBool("ExamineMenu"));
			var equip = inventory.GetComponentInChildren<EquipMenuItem>();
			Menus.Click(equip);
			Assert.True(animator.GetBool("equip"));
			animator.Play("Base Layer.Equip");
			Game.Run(2);

			Assert.Same(mug.GenericItem, signals.GetActiveGrabItem());
			Assert.Same(mug.GenericItem, equipped);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void AnEmptyMugUsedOnTheTeaMachineIsFilledAndTheStoryGetsTea()
		{
			EnglishMugItemId mug = null;
			GerteaItemId gertea = null;
			InsideLevel.Play(scene =>
			{
				mug = Items.Mug(scene);
				gertea = Items.Standard<GerteaItemId>(scene, "Gertea", go => Level.Add("Slider", go, typeof(GerteaSliderPivot)));
			});
			var signals = Level.Get<InventorySignals>();
			var progressed = new List<StoryStates>();
			Level.Get<ProgressStorySignal>().AddListener(progressed.Add);
			signals.AddGrabItemAndSetActive.Dispatch(mug.GenericItem);

			gertea.GenericItem.OnUse();
			Assert.Equal(new[] { StoryStates.GetTea }, progressed);
			// The walk to the tea machine: the stand-in's agent doesn't move, so the player is put
			// where its walk ends, just short of the machine's spot.
			Assert.True(Game.RunUntil(() => Level.Player.NavAgent.hasPath, 30));
			Level.Player.NavAgent.Warp(Level.Player.NavAgent.destination - 0.1f * Vector3.forward);
			Animator player = Level.Player.TheAnimator;
			Assert.True(Game.RunUntil(() => player.GetBool("MakeTea"), 60));
			player.Play("Base Layer.Interaction Gags.gertea");
			Game.Run(70);

			Assert.True(mug.GenericItem.IsFull());
			Assert.Equal("ENGLISH'S TEA", mug.GenericItem.DisplayName);
			Assert.True(Level.Get<InventorySlotManager>().HasItem(mug.GenericItem));
			Assert.Null(signals.GetActiveGrabItem());
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ExaminingAnItemShowsItUpCloseADragTurnsItAndARightClickPutsItBack()
		{
			EnglishMugItemId mug = null;
			InsideLevel.Play(scene => mug = Items.Mug(scene));
			var inventory = Object.FindObjectOfType<InventoryMono>();
			var examine = Level.Root().GetComponentInChildren<ExamineMenuMono>(true);
			Transform pivot = examine.GetComponentInChildren<ExamineMenuPivotId>(true).transform;
			Level.Get<InventorySignals>().AddGrabItem.Dispatch(mug.GenericItem);
			open(inventory);
			Menus.Press(inventory.GetComponentInChildren<InventoryItemClickableView>());

			Menus.Click(inventory.GetComponentInChildren<ExamineMenuItem>());
			Assert.True(examine.gameObject.activeSelf);
			Assert.Same(pivot, mug.GenericItem.PivotArea.TheActivePivot.parent);

			var drag = examine.GetComponentInChildren<ExamineMenuClickableView>();
			Game.Run(1);
			drag.MouseMove(new PointerEventArgs(Vector3.zero));
			drag.MouseMove(new PointerEventArgs(new Vector3(40f, 0f, 0f)));
			Game.Run(10);
			Assert.NotEqual(Quaternion.identity, pivot.rotation);

			var rightClick = new PointerEventArgs(Vector3.zero) { MouseButton = Calratec.InputManager.MouseButton.Right, ClickNumber = 1 };
			drag.MouseDown(rightClick);
			drag.MouseUp(rightClick);
			Assert.False(examine.gameObject.activeSelf);
			Assert.NotSame(pivot, mug.GenericItem.PivotArea.TheActivePivot.parent);
			Game.AssertNoExceptions();
		}
	}
}
