using Beldetra.Dialogue;
using Beldetra.InteractionWheel;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Calratec;
using Calratec.DialogueTrees;
using NodeCanvas.Framework;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// Walking the ship (job 14) and the interaction wheel on its items (job 15).
	/// </summary>
	public class ExploreTests
	{
		[Fact]
		public void AClickOnTheFloorWalksThePlayerThere()
		{
			InsideLevel.Play();
			var pointer = new Vector3(1400f, 700f, 0f);
			RaycastHit floor;
			Assert.True(Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(pointer), out floor));
			EngineHost.SetMousePosition(pointer);
			Game.Run(2);

			Game.Click();
			Assert.True(Game.RunUntil(() => Level.Get<PlayerSignals>().GetState() == PlayerState.AutoMove, 10));
			Assert.True(Game.RunUntil(() => Level.Get<PlayerSignals>().GetState() == PlayerState.Normal, 600));
			Assert.True(Vector3.Distance(floor.point, Level.Player.transform.position) < 0.2f);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void NearAnItemTheWheelOpensOnItsButtonAndTheLookWedgeExaminesIt()
		{
			GerteaItemId gertea = null;
			InsideLevel.Play(scene =>
			{
				Level.Player.gameObject.AddComponent<PlayerItemCollectorMono>();
				gertea = Items.Standard<GerteaItemId>(scene, "Gertea", go =>
				{
					Level.Add("Slider", go, typeof(GerteaSliderPivot));
					GameObject dialogue = Level.Add("Dialogue", go, typeof(ItemDialogue));
					var examine = Level.Add<ExamineDialogueTree>("Examine", dialogue);
					examine.enableAction = GraphOwner.EnableAction.DoNothing;
					examine.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
					examine.behaviour.AddNode<FinishNode>();
				});
			});
			var signals = Level.Get<InteractionWheelSignals>();
			var theWheel = Object.FindObjectOfType<InteractionWheelId>();
			Animator animator = theWheel.TheAnimator;
			Game.Run(1);

			// The player's trigger meets the item's, which the stand-in's physics doesn't see.
			Level.Player.gameObject.SendMessage("OnTriggerStay", gertea.GenericItem.ItemCollider);
			Game.Run(2);
			Assert.Same(gertea.GenericItem, signals.GetNowItem());
			Assert.True(gertea.GenericItem.getIsHighlighted());

			// The wheel's animator shows the button over the item, as its controller does on the
			// button parameter; a click on it opens the wheel there.
			Assert.True(animator.GetBool("button"));
			animator.Play("Base Layer.button-in");
			Game.Run(2);
			Level.Click(theWheel.GetComponentInChildren<UIItemClickableView>(), Vector3.zero);
			Assert.True(animator.GetBool("iwheel"));
			Assert.Equal(InteractionWheelState.WaitingForAnimator, signals.GetState());
			animator.Play("Base Layer.iWheel-On.iWheel-Idle.idle-select");
			Game.Run(2);
			Assert.Equal(InteractionWheelState.Open, signals.GetState());

			// The pointer goes onto the Look wedge and clicks; the wheel plays the wedge's way out
			// and, leaving it, the item is looked at.
			var look = theWheel.GetComponentInChildren<IWheelOptionClickableView>();
			var pointer = new PointerEventArgs(Vector3.zero) { ClickNumber = 1 };
			look.MouseEnter(pointer);
			Assert.Equal(3, animator.GetInteger("option"));
			bool examined = false;
			Level.Get<Calratec.Dialog.DialogSignals>().PlayDialog.AddListener(() => examined = true);
			look.MouseDown(pointer);
			look.MouseUp(pointer);
			Assert.True(animator.GetBool("ElementExit"));
			animator.Play("Base Layer.iWheel-On.iWheel-Idle.look-out");
			Game.Run(2);
			animator.Play("Base Layer.idle-noselect");
			Assert.True(Game.RunUntil(() => examined, 30));
			Assert.Equal(1, Level.Get<IExaminedItems>().ItemsExamined.Count);
			Game.AssertNoExceptions();
		}
	}
}
