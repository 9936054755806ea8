// The ship's way out and the way into the rover game, in InsideImperialise: the airlock door's
// animator, which opens as the player goes out and comes back in, and where the player comes back in;
// the surface's story after the landing, which the ship keeps for the player's return; what the ship
// holds once it has landed (the game controller Aled puts down as he falls asleep, in the lab until
// then, where it goes, and the seat in the quarters he moves to); and the motorised screwdriver, held
// in the toolbox at the back of engineering, which, once taken, the player hands Aled from the
// pilot's seat to fix the rover's motor, starting the rover game.
using System.Linq;
using Assets.Scripts.Items;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.Story;
using Calratec.DialogueTrees;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The airlock door's controller, opening on the player's way out or in, and where the
		/// player comes back in, inside it; the surface's story after the landing, which comes back
		/// in with the player; and what the ship holds once it has landed.
		/// </summary>
		static void afterLanding(GameObject parent, GameObject door)
		{
			DependencyGraph graph = parent.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			DependencyNode landed = graph.allNodes.OfType<DependencyNode>().First(node => node.State == StoryStates.LandOnPlanet);
			storyChain(graph, landed, StoryStates.OpenCrate, StoryStates.LookBinoculars, StoryStates.EncounterFrench);
			parent.GetComponentInChildren<EnterImperialisePositionId>().transform.position = new Vector3(5f, 0f, -5.5f);
			door.GetComponent<Animator>().runtimeAnimatorController = EngineHost.AnimatorController("AirlockDoor", "Base Layer.Idle",
				"Base Layer.Idle -ExitShip-> Base Layer.OpenExitShip",
				"Base Layer.OpenExitShip -> Base Layer.Idle",
				"Base Layer.Idle -EnterShip-> Base Layer.OpenEnterShip",
				"Base Layer.OpenEnterShip -> Base Layer.Idle");
			GameObject controller = grabItem<ControllerItemId, ControllerIconId>("Controller", parent);
			placeItem(controller, new Vector3(-6f, 0f, 1f), new Vector3(-6f, 0f, 0f));
			controller.GetComponent<ControllerItemId>().DisplayText = Text("CONTROLLER");
			add("Batteries", controller, typeof(BatteryGroupId));
			add("Screen", controller, typeof(ControllerScreenId));
			add("AledPivot", controller, typeof(ControllerAledPivotId));
			add("ControllerSetDown", parent, typeof(ControllerSetDownPivot)).transform.position = new Vector3(2f, 0.5f, 8f);
			add("AledSittingRoom", parent, typeof(AledSittingRoomPivotId)).transform.position = new Vector3(6.67f, 0f, 7f);
		}

		/// <summary>
		/// The motorised screwdriver, held out of the ship until the toolbox gives it, and the story
		/// that asks for it: once taken, Aled wants it; given to him, his dialogue starts the rover
		/// game.
		/// </summary>
		static void roverTask(GameObject parent)
		{
			DependencyGraph graph = parent.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			storyChain(graph, null, StoryStates.FindGermanScrewdriver, StoryStates.UseScrewdriverWithAled);
			GameObject screwdriver = grabItem<ScrewdriverItemId, ItemIconId>("Screwdriver", parent.GetComponentInChildren<ItemHoldingId>().gameObject);
			var id = screwdriver.GetComponent<ScrewdriverItemId>();
			id.DisplayText = Text("MOTORIZED SCREWDRIVER");
			id.UseOnCupboardDialogue = gag<DTOwner>("UseOnCupboard", screwdriver, "Base Layer.Interaction Gags.UnscrewCupboard", line(Characters.CE, "Lefty loosey."));
			add("AledLeftHandPivot", screwdriver, typeof(ScrewdriverAledLeftHandPivotId));
			add("Motor", screwdriver, typeof(ScrewdriverMotorId));
			add("RightHandPivot", parent, typeof(ScrewdriverRightHandPivotId));
			var onAled = tree<ScrewdriverOnAledDialogue>("OnAled", screwdriver);
			DialogueTree graphOnAled = onAled.behaviour;
			var start = node<SignalNode>(graphOnAled, statement(graphOnAled, statement(graphOnAled, null,
				line(Characters.CE, "Aled, can this get the rover going?")),
				line(Characters.AJ, "A German motor? Give it here, English.")));
			start.Signal = Signals.StartRoverCutscene;
			start.WaitForCallback = false;
		}
	}
}
