/*
 * Scene component linking outdoor Aled to its item and factory, with a second link-up for the
 * OutsideImperialise level. It starts the ladder helper on start and forwards update, then Update,
 * then late update to GenericItem, each only when one exists.
 */
using Beldetra;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using UnityEngine;

[ItemFactoryLinkUp(typeof(AledOutsideItem), typeof(AledOutsideFactory), false)]
[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(AledOutsideItem), typeof(AledOutsideFactory), false)]
public class AledOutsideItemId : GenericItemId<AledOutsideItem> {
	public Transform AledTransform;
	public Transform HeadTransform;
	public PlayerMoveGrounder FootIk;

	[System.Flags]
	public enum SpecialStates {
		None,
		AtCliffEdge = 1 << 0,
	}

	[Inject]
	public PlayerSignals ThePlayerSignals { get; set; }

	[Inject]
	public AledToLadderAsc TheAledToLadderAsc { get; set; }

	protected override void OnStart() {
		base.OnStart();

		TheAledToLadderAsc.OnStart();
	}

	public override void OnUpdate() {
		base.OnUpdate();
		if(GenericItem != null) {
			GenericItem.OnUpdate();
		}
		if(GenericItem != null) {
			GenericItem.Update();
		}
	}

	public override void OnLateUpdate() {
		base.OnLateUpdate();
		if(GenericItem != null) {
			GenericItem.OnLateUpdate();
		}
	}
}
