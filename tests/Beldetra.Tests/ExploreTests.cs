using Beldetra.Dialogue;
using Beldetra.GuiInput;
using Beldetra.InteractionWheel;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Calratec;
using Calratec.DialogueTrees;
using Calratec.InputManager;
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
		// The pointer's raycaster finds what is under it with physics, which the stand-in doesn't
		// simulate: the view hit gets the press and release as the raycaster passes them.
		static void click(Calratec.InputManager._View.ClickableView view, Vector3 position, int clicks = 1)
		{
			var args = new PointerEventArgs(position) { MouseButton = MouseButton.Left, ClickNumber = clicks };
			view.MouseDown(args);
			view.MouseUp(args);
		}

		[Fact]
		public void AClickOnTheGroundSendsThePlayerThere()
		{
			GameObject scene = InsideLevel.Play();
			var ground = InsideLevel.Add<GroundAndWallClickableView>(scene, "Ground", typeof(BoxCollider));
			Game.Run(1);

			click(ground, new Vector3(3f, 0f, 4f));
			Game.Run(2);

			Assert.Equal(new Vector3(3f, 0f, 4f), InsideLevel.Player.NavAgent.destination);
			Assert.Equal(PlayerState.AutoMove, InsideLevel.Get<PlayerSignals>().GetState());
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The interaction wheel: its animator, where it sits, its button over the item and the
		/// Look wedge.
		/// </summary>
		static InteractionWheelId wheel(GameObject scene)
		{
			return InsideLevel.Add<InteractionWheelId>(scene, "InteractionWheel", wheel =>
			{
				wheel.TheAnimator = wheel.GetComponent<Animator>();
				wheel.GuiCamera = InsideLevel.Add<UnityEngine.Camera>(wheel.gameObject, "GuiCamera");
				wheel.WheelTransform = InsideLevel.Child(wheel.gameObject, "Wheel").transform;
				wheel.PointerClickTransform = InsideLevel.Child(wheel.gameObject, "PointerClick").transform;
				wheel.HeadLookAtTransform = InsideLevel.Child(wheel.gameObject, "HeadLookAt").transform;
				GameObject buttons = InsideLevel.Child(wheel.gameObject, "Buttons", typeof(InteractionWheelButtonCollectionId));
				InsideLevel.Child(buttons, "Button", typeof(RectTransform), typeof(UIItemClickableView));
				InsideLevel.Child(wheel.gameObject, "Selection", typeof(InteractionWheelSelectionId));
				foreach (System.Type sizer in new[] { typeof(IWButtonNormalSizerId), typeof(IWButtonTutorialSizerId), typeof(IWWheelNormalSizerId), typeof(IWWheelTutorialSizerId) })
				{
					var id = (IWPositionerSizerId)InsideLevel.Child(wheel.gameObject, sizer.Name, typeof(MeshRenderer)).AddComponent(sizer);
					id.TheCamera = wheel.GuiCamera;
					id.TransformAsCenter = id.transform;
				}
				InsideLevel.Child(wheel.gameObject, "UseIcon", typeof(SpriteRenderer), typeof(InteractionWheelActiveIconId));
				InsideLevel.Child(wheel.gameObject, "NoUseIcon", typeof(SpriteRenderer), typeof(InteractionWheelDeactivatedIconId));
				InsideLevel.Add<UnityEngine.Camera>(scene, "MainCamera").tag = "MainCamera";
				InsideLevel.Child(wheel.gameObject, "LookWedge", typeof(IWheelOptionClickableView)).GetComponent<IWheelOptionClickableView>().StayAxis = Vector2.down;
			}, typeof(Animator));
		}

		[Fact]
		public void NearAnItemTheWheelOpensOnItsButtonAndTheLookWedgeExaminesIt()
		{
			InteractionWheelId theWheel = null;
			GerteaItemId gertea = null;
			InsideLevel.Play(scene =>
			{
				theWheel = wheel(scene);
				InsideLevel.Player.gameObject.AddComponent<PlayerItemCollectorMono>();
				gertea = Items.Standard<GerteaItemId>(scene, "Gertea", go =>
				{
					InsideLevel.Child(go, "Slider", typeof(GerteaSliderPivot));
					GameObject dialogue = InsideLevel.Child(go, "Dialogue", typeof(ItemDialogue));
					var examine = InsideLevel.Add<ExamineDialogueTree>(dialogue, "Examine");
					examine.enableAction = GraphOwner.EnableAction.DoNothing;
					examine.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
					examine.behaviour.AddNode<FinishNode>();
				});
			});
			var signals = InsideLevel.Get<InteractionWheelSignals>();
			Animator animator = theWheel.TheAnimator;
			Game.Run(1);

			// The player's trigger meets the item's, which the stand-in's physics doesn't see.
			InsideLevel.Player.gameObject.SendMessage("OnTriggerStay", gertea.GenericItem.ItemCollider);
			Game.Run(2);
			Assert.Same(gertea.GenericItem, signals.GetNowItem());
			Assert.True(gertea.GenericItem.getIsHighlighted());

			// The wheel's animator shows the button over the item, as its controller does on the
			// button parameter; a click on it opens the wheel there.
			Assert.True(animator.GetBool("button"));
			animator.Play("Base Layer.button-in");
			Game.Run(2);
			click(theWheel.GetComponentInChildren<UIItemClickableView>(), Vector3.zero);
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
			InsideLevel.Get<Calratec.Dialog.DialogSignals>().PlayDialog.AddListener(() => examined = true);
			look.MouseDown(pointer);
			look.MouseUp(pointer);
			Assert.True(animator.GetBool("ElementExit"));
			animator.Play("Base Layer.iWheel-On.iWheel-Idle.look-out");
			Game.Run(2);
			animator.Play("Base Layer.idle-noselect");
			Assert.True(Game.RunUntil(() => examined, 30));
			Assert.Equal(1, InsideLevel.Get<IExaminedItems>().ItemsExamined.Count);
			Game.AssertNoExceptions();
		}
	}
}
