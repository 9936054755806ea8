/*
 * Declares two carriers of the rock's scene dependencies and the rock's Id component.
 * OutsideRockDependencies receives its members through [Inject]. InsideRockDependencies implements
 * the same interface with plain properties that carry no [Inject] attribute. RockItemId links
 * RockItem to RockItemFactory for the inside level, the outside level and the default case. On
 * waking it records the rock's starting parent and shot direction, and it can put the rock back
 * under that parent.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Calratec.DialogueTrees;
using Calratec.Scripts;


public class OutsideRockDependencies : IOutsideRockDependencies {
    [Inject]
	public AntoineItem Antoine {get;set;}
    [Inject]
    public RockOnAntoineAE UseOnAntoineAE { get; set; }
     [Inject]
    public RockOnStopSwitchAE RockStopSwitchAE { get; set; }
    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals {get;set;}

    [Inject]
    public EmergencyStopSwitchItem StopSwitch { get; set; }
}
public class InsideRockDependencies : IOutsideRockDependencies {

	public AntoineItem Antoine {get;set;}

    public RockOnAntoineAE UseOnAntoineAE { get; set; }

    public RockOnStopSwitchAE RockStopSwitchAE { get; set; }

	public FrenchEncounterSignals TheFrenchEncounterSignals {get;set;}

	public EmergencyStopSwitchItem StopSwitch {get;set;}


}

[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(RockItem), typeof(RockItemFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof(RockItem), typeof(RockItemFactory))]
[ItemFactoryLinkUp(typeof(RockItem), typeof(RockItemFactory))]
public class RockItemId : GenericGrabItemId<RockItem>
{
	[HideInInspector]
	public Transform OriginalParent;

	public Rigidbody RockRigidbody;

	public Transform ShotTarget;

    public ParticleEffectEnabler Particles;

    public DTOwner UseOnAntoineDialogue;
    public DTOwner UseOnAledDialogue;
    public DTOwner UseOnStopSwitchDialogue;

    public Vector3 Direction { get; set; }

    public enum RockState
    {
        Normal,
        NearAntoine,
        InFrenchShip
    }

    protected override void OnAwake()
    {
        base.OnAwake();
        OriginalParent = transform.parent;
        // Computed once on waking, so later moves don't update it: a rock at (0,0,0) and
        // ShotTarget at (0,0,4) give (0,0,1). ShotTarget must be assigned by then.
        Direction = (ShotTarget.position - transform.position).normalized;
    }

    protected override void OnDestroy()
    {
        GenericItem.OnDestroy();
        base.OnDestroy();
    }

    public void ReturnToScene()
    {
        // Restores the parent captured in OnAwake; assigning transform.parent keeps the world
        // position and recomputes the local one.
        transform.parent = OriginalParent;
    }
}
