/*
 * Scene-side holder for Pierre's item. It links PierreItem to PierreFactory and exposes the
 * transforms, mover and lawnmower the item reads. It also forwards update, late update and destroy
 * calls to the item.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using UnityEngine;

[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(PierreItem), typeof(PierreFactory))]
[ItemFactoryLinkUp(typeof(PierreItem), typeof(PierreFactory))]
public class PierreOutsideItemId : GenericItemId<PierreItem>
{
	public Transform Pierre;
	public Transform EncounterPosition;
	public Transform CampPosition;
	public Transform LawnmowerStartPosition;
	public PierreMover Mover;
	public Lawnmower Lawnmower;

	/// <summary>
	/// PierreItem stores these as ints in SpecialState, so reordering them changes what saved
	/// values mean.
	/// </summary>
	public enum SpecialStates
	{
		FirstEncounter,
		AtCamp,
		AtCampBloody,
		Distracted
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		GenericItem.OnDestroy();
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		if (GenericItem != null)
			GenericItem.OnUpdate();

	}

	public override void OnLateUpdate()
	{
		base.OnLateUpdate();
		if (GenericItem != null)
			GenericItem.OnLateUpdate();
	}
}
