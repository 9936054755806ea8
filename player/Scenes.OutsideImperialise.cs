using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Calratec.DialogueTrees;
using NodeCanvas.BehaviourTrees;
using UnityEngine;
using UnityEngine.AI;

namespace Player
{
	public static partial class Scenes
	{
		static void outsideImperialise()
		{
			level<OutsideImperialiseBootstrap>("OutsideImperialise", bootstrap =>
			{
				storyGraph(bootstrap);
				player(bootstrap);
				add("MainCamera", bootstrap, typeof(UnityEngine.Camera)).tag = "MainCamera";
				GameObject ship = standardItem<ImperialiseOutsideItemId>("ImperialiseOutside", bootstrap, typeof(Animator));
				dialogue<InteractDialogueTree>("Interact", add("Dialogue", ship, typeof(ItemDialogue)));
				add("ExitAirlockDestination", bootstrap, typeof(ImpOutExitAirlockDestinationId));
				GameObject selector = add("RegionPointSelector", bootstrap, typeof(MeshFilter));
				selector.AddComponent<RegionPointSelectorId>().meshFilter = selector.GetComponent<MeshFilter>();

				// Aled: the item, and under it the companion that walks the planet.
				GameObject aledItem = item<AledOutsideItemId>("AledItem", bootstrap);
				add("ItemDestination", aledItem, typeof(ItemDestinationId));
				add("ItemMouseCollider", aledItem, typeof(BoxCollider), typeof(ItemMouseColliderId));
				GameObject aled = add("Aled", aledItem, typeof(Animator), typeof(NavMeshAgent), typeof(NavMeshObstacle));
				add("BehaviourTree", aled, typeof(BehaviourTreeOwner));
				add("ItemCollider", aled, typeof(BoxCollider), typeof(AledItemColliderId));
				add("MeshOnCameraChecker", aled, typeof(AledMeshOnCameraChecker));
				add("LeftHand", aled, typeof(AledLeftHandId));
				aled.AddComponent<AledMoverId>();
				aled.AddComponent<AledMoveCloserToPlayerPositionerId>();
				var aledId = aledItem.GetComponent<AledOutsideItemId>();
				aledId.DisplayText = ScriptableObject.CreateInstance<MenuTextSO>();
				aledId.AledTransform = aled.transform;
				aledId.HeadTransform = add("Head", aled).transform;
				add("Destination", add("Destinations", bootstrap), typeof(AledRegionDestinationId));
				add("DummyMeshOnCameraChecker", bootstrap, typeof(DummyAledMeshOnCameraChecker));

				GameObject ladder = standardItem<OutsideLadderId>("OutsideLadder", bootstrap, typeof(Animator));
				add("OffMeshLink", ladder, typeof(OffMeshLink), typeof(ItemOffMeshLinkId));
				add("BottomButton", ladder, typeof(OutsideLadderBottomButtonPositionId));
				add("TopButton", ladder, typeof(OutsideLadderTopButtonPositionId));
				var ladderId = ladder.GetComponent<OutsideLadderId>();
				ladderId._animator = ladder.GetComponent<Animator>();
				ladderId.DoorIn = ScriptableObject.CreateInstance<MenuTextSO>();
				ladderId.DoorOut = ScriptableObject.CreateInstance<MenuTextSO>();

				// The supply crate, with the binoculars in it and where it sends Aled.
				GameObject crate = standardItem<SupplyCrateItemId>("SupplyCrate", bootstrap, typeof(Animator));
				add("AledDestination", crate, typeof(SupplyCrateAledDestinationId));
				add("AledDestinationDuringPlayerInteraction", crate, typeof(SupplyCrateAledDestinationDuringPlayerInteractionId));
				var crateId = crate.GetComponent<SupplyCrateItemId>();
				crateId.BinocularDialogue = dialogue<DTOwner>("BinocularDialogue", crate);
				crateId.AlreadyUsedDialogue = dialogue<DTOwner>("AlreadyUsedDialogue", crate);
				GameObject binoculars = add("Binoculars", crate, typeof(BinocularItemId));
				add("ActivePivot", add("PivotArea", binoculars, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
				add("DefaultPivot", binoculars, typeof(ItemDefaultPivotRefId));
			}, walkingUI);
		}
	}
}
