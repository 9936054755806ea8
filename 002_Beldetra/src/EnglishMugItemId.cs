/*
 * Scene id linking EnglishMug to its factory, both in general and in InsideImperialise. Its enum
 * values are stored as ints in SpecialState (Empty 0, Full 1). It also holds the tip dialogues,
 * particles and tea renderer.
 */
using UnityEngine;

[ItemFactoryLinkUp(typeof(EnglishMug), typeof(EnglishMugFactory), false)]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(EnglishMug), typeof(EnglishMugFactory), false)]
public class EnglishMugItemId : GenericGrabItemId<EnglishMug>
{
	public enum EnglishMugStates
	{
		Empty,
		Full
	}

	public Calratec.DialogueTrees.DTOwner TipDialogue;
	public Calratec.DialogueTrees.DTOwner TipDialogueSofa;
	public Calratec.DialogueTrees.DTOwner TipDialogueCockpit;
	public ParticleSystem TipPE;
	public Renderer TeaRenderer;
}
