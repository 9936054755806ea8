using Assets.Beldetra.IoC.GDC;
using Beldetra.Demo;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Story._View;
using Calratec.Dialog;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void insideImperialise()
		{
			level<GDCBootstrap>("InsideImperialise", bootstrap =>
			{
				storyGraph(bootstrap);
				PlayerMoveMono english = player(bootstrap);
				mainCamera(bootstrap, new Vector3(0f, 8f, -8f), 45f);
				floor(bootstrap, new Vector3(20f, 0f, 20f));
				add("ItemHolding", bootstrap, typeof(ItemHoldingId));
				cinema(bootstrap);
				GameObject aled = item<AledItemId>("Aled", bootstrap, typeof(Animator), typeof(PreserveAnimatorOnDisable));
				add("ItemDestination", aled, typeof(ItemDestinationId));
				item<AutoPilotId>("AutoPilot", bootstrap);
				add("RoverBroken", bootstrap, typeof(RoverBrokenId));
				airlock(bootstrap);

				// A new game's intro: the cutscene under the intro object, which the level shows,
				// then the player seated in the pilot's chair.
				var intro = add("InitIntroSequence", bootstrap).AddComponent<InitIntroSequence>();
				intro.GameIntroObj = add("GameIntro", bootstrap);
				intro.GameIntroObj.SetActive(false);
				intro.Player = english.gameObject;
				intro.PlayerAnimator = english.TheAnimator;
				intro.IntroAnimation = "Base Layer.Cockpit Sit.SittingIdle";
				intro.Location = add("PilotSeat", bootstrap).transform;
				GameObject camera = add("IntroCamera", intro.GameIntroObj);
				// The intro's clip is a minute long; its animator starts it on the intro trigger.
				animator(camera, "IntroCamera", "Base Layer.idle", "Base Layer.idle -intro-> Base Layer.intro").speed = 1f / 60f;
				var cutscene = camera.AddComponent<StartIntroDialogue>();
				cutscene.planetsCamera = add("PlanetsCamera", intro.GameIntroObj, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
				cutscene.introObject = intro.GameIntroObj;
				cutscene.englishAudio = english.GetComponent<LipSyncView>();

				// The typewriter, where the player stands at the start; its spot to walk to is
				// just in front of it.
				GameObject typewriter = standardItem<TypewriterItemId>("Typewriter", bootstrap, typeof(Animator), typeof(HighlightingSystem.Highlighter));
				typewriter.GetComponentInChildren<ItemDestinationId>().transform.localPosition = new Vector3(0f, 0f, 0.1f);
			}, walkingUI);
		}

		/// <summary>
		/// The UI of the levels the player walks: the inventory and the interaction wheel.
		/// </summary>
		static void walkingUI(GameObject bootstrap)
		{
			inventory(bootstrap);
			interactionWheel(bootstrap);
		}

		/// <summary>
		/// The airlock: its door, the helmet the player puts on in it with the pivots it takes in
		/// the hands and on the chest, and where the player comes back in.
		/// </summary>
		static void airlock(GameObject parent)
		{
			standardItem<AirlockDoorItemId>("AirlockDoor", parent, typeof(Animator));
			GameObject helmet = add("Helmet", parent, typeof(HelmetItemId));
			add("ActivePivot", add("PivotArea", helmet, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			add("DefaultPivot", helmet, typeof(ItemDefaultPivotRefId));
			add("LeftHandPivot", helmet, typeof(HelmetLeftHandPivotId));
			add("RightHandPivot", helmet, typeof(HelmetRightHandPivotId));
			add("ChestPivot", helmet, typeof(HelmetChestPivotId));
			add("EnterPosition", parent, typeof(EnterImperialisePositionId));
		}
	}
}
