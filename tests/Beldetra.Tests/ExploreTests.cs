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
			GameObject scene = Inside.Play();
			var ground = Inside.Add<GroundAndWallClickableView>(scene, "Ground", typeof(BoxCollider));
			Game.Run(1);

			click(ground, new Vector3(3f, 0f, 4f));
			Game.Run(2);

			Assert.Equal(new Vector3(3f, 0f, 4f), Inside.Player.NavAgent.destination);
			Assert.Equal(PlayerState.AutoMove, Inside.Get<PlayerSignals>().GetState());
			Game.AssertNoExceptions();
		}

		/// <summary>
		/// The interaction wheel: its animator, where it sits, its button over the item and the
		/// Look wedge.
		/// </summary>
		static InteractionWheelId wheel(GameObject scene)
		{
			return Inside.Add<InteractionWheelId>(scene, "InteractionWheel", wheel =>
			{
				wheel.TheAnimator = wheel.GetComponent<Animator>();
				wheel.GuiCamera = Inside.Add<UnityEngine.Camera>(wheel.gameObject, "GuiCamera");
				wheel.WheelTransform = Inside.Child(wheel.gameObject, "Wheel").transform;
				wheel.PointerClickTransform = Inside.Child(wheel.gameObject, "PointerClick").transform;
				wheel.HeadLookAtTransform = Inside.Child(wheel.gameObject, "HeadLookAt").transform;
				GameObject buttons = Inside.Child(wheel.gameObject, "Buttons", typeof(InteractionWheelButtonCollectionId));
				Inside.Child(buttons, "Button", typeof(RectTransform), typeof(UIItemClickableView));
				Inside.Child(wheel.gameObject, "Selection", typeof(InteractionWheelSelectionId));
				foreach (System.Type sizer in new[] { typeof(IWButtonNormalSizerId), typeof(IWButtonTutorialSizerId), typeof(IWWheelNormalSizerId), typeof(IWWheelTutorialSizerId) })
				{
					var id = (IWPositionerSizerId)Inside.Child(wheel.gameObject, sizer.Name, typeof(MeshRenderer)).AddComponent(sizer);
					id.TheCamera = wheel.GuiCamera;
					id.TransformAsCenter = id.transform;
				}
				Inside.Child(wheel.gameObject, "UseIcon", typeof(SpriteRenderer), typeof(InteractionWheelActiveIconId));
				Inside.Child(wheel.gameObject, "NoUseIcon", typeof(SpriteRenderer), typeof(InteractionWheelDeactivatedIconId));
				Inside.Add<UnityEngine.Camera>(scene, "MainCamera").tag = "MainCamera";
				Inside.Child(wheel.gameObject, "LookWedge", typeof(IWheelOptionClickableView)).GetComponent<IWheelOptionClickableView>().StayAxis = Vector2.down;
			}, typeof(Animator));
		}

		[Fact]
		public void NearAnItemTheWheelOpensOnItsButtonAndTheLookWedgeExaminesIt()
		{
			InteractionWheelId theWheel = null;
			GerteaItemId gertea = null;
			Inside.Play(scene =>
			{
				theWheel = wheel(scene);
				Inside.Player.gameObject.AddComponent<PlayerItemCollectorMono>();
				gertea = Items.Standard<GerteaItemId>(scene, "Gertea", go =>
				{
					Inside.Child(go, "Slider", typeof(GerteaSliderPivot));
					GameObject dialogue = Inside.Child(go, "Dialogue", typeof(ItemDialogue));
					var examine = Inside.Add<ExamineDialogueTree>(dialogue, "Examine");
					examine.enableAction = GraphOwner.EnableAction.DoNothing;
					examine.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
					examine.behaviour.AddNode<FinishNode>();
				});
			});
			var signals = Inside.Get<InteractionWheelSignals>();
			Animator animator = theWheel.TheAnimator;
			Game.Run(1);

			// The player's trigger meets the item's, which the stand-in's physics doesn't see.
			Inside.Player.gameObject.SendMessage("OnTriggerStay", gertea.GenericItem.ItemCollider);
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
			Inside.Get<Calratec.Dialog.DialogSignals>().PlayDialog.AddListener(() => examined = true);
			look.MouseDown(pointer);
			look.MouseUp(pointer);
			Assert.True(animator.GetBool("ElementExit"));
			animator.Play("Base Layer.iWheel-On.iWheel-Idle.look-out");
			Game.Run(2);
			animator.Play("Base Layer.idle-noselect");
			Assert.True(Game.RunUntil(() => examined, 30));
			Assert.Equal(1, Inside.Get<IExaminedItems>().ItemsExamined.Count);
			Game.AssertNoExceptions();
		}
	}
}
