using Beldetra.ItemCollector;
using Calratec.DialogueTrees;
using UnityEngine;

namespace Beldetra.Tests
{
	/// <summary>
	/// What the planet's surface holds besides what the start builds: the supply crate (its
	/// persister sends Aled to it), with the binoculars in it.
	/// </summary>
	public static class Outside
	{
		public static SupplyCrateItemId SupplyCrate(GameObject scene)
		{
			GameObject crate = Level.Item<SupplyCrateItemId>("SupplyCrate", scene, typeof(Animator));
			Level.Add("AledDestination", crate, typeof(SupplyCrateAledDestinationId)).transform.position = new Vector3(-5f, 0f, 2f);
			Level.Add("AledDestinationDuringPlayerInteraction", crate, typeof(SupplyCrateAledDestinationDuringPlayerInteractionId)).transform.position = new Vector3(-2f, 0f, 1f);
			var id = crate.GetComponent<SupplyCrateItemId>();
			id.BinocularDialogue = Level.Dialogue<DTOwner>("BinocularDialogue", crate);
			id.AlreadyUsedDialogue = Level.Dialogue<DTOwner>("AlreadyUsedDialogue", crate);
			GameObject binoculars = Level.Add("Binoculars", crate, typeof(BinocularItemId));
			Level.Add("ActivePivot", Level.Add("PivotArea", binoculars, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			Level.Add("DefaultPivot", binoculars, typeof(ItemDefaultPivotRefId));
			return id;
		}
	}
}
