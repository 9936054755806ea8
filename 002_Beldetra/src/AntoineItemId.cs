/*
 * Holds Antoine's scene references: transforms, mover, sound views and dialogue owners.
 * AntoineItem reads them by casting TheId. It is registered with the item factory for two level
 * setups and forwards destroy, update and late-update calls to the linked item. The update
 * forwards skip a null item.
 */
using Calratec.DialogueTrees;
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(AntoineItem), typeof(AntoineFactory), false)]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof(AntoineItem), typeof(AntoineFactory), false)]
public class AntoineItemId : GenericItemId<AntoineItem>
{
	public enum SpecialStates
	{
		FirstEncounter,
		Recline,
		Distracted
	}

	public AntoineMover Mover;
	public UnityEngine.Transform LeftHand;

	public UnityEngine.Transform ExitDestination;
	public UnityEngine.Transform Antoine;
	public UnityEngine.Transform EncounterPosition;
	public UnityEngine.Transform ChaiseLounge;

	public SFXView GunshotSFX;
	public SFXView CheeseSFX;

	public DTOwner ShootDialogue;
	public DTOwner AfterInteract;
	public DTOwner AfterTalk;

	protected override void OnDestroy()
	{
		base.OnDestroy();
		GenericItem.OnDestroy();
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		if (GenericItem != null)
		{
			GenericItem.OnUpdate();
		}
	}

	public override void OnLateUpdate()
	{
		base.OnLateUpdate();
		if (GenericItem != null)
		{
			GenericItem.OnLateUpdate();
		}
	}
}
