using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

/// <summary>
/// Ties the sofa animator to the player animator, so sitting down and standing up play together.
/// </summary>
public class SofaAnimatorSyncGroup : BasicAnimatorSyncGroup
{
	[Inject]
	public IPlayerMoveMono ThePlayer { get; set; }
	
	public void Init()
	{
		//---Initialize Player Animator Signals
		EnglishAnimatorSignals playerSignals = ThePlayer.theTestPlayer.TheAnimatorSignals;

		//--- Initializing the Sofa animator and its signals
		SofaACAnimatorSignals sofaAnimatorSignals = new SofaACAnimatorSignals();
		//---Setting the Dominant Animator to Player Animator
		SetDominantAnimator(Finder.FindMe<PlayerMoveMono>().TheAnimator);
		//---	Setting The Secondary Animator to Sofa Animator
		SetSecondaryAnimator(Finder.FindMe<SofaItemId>().GenericItem.GetAnimator());
		//---Sit Down
		BasicSync(playerSignals.SofaSit_SofaSitDown,
			sofaAnimatorSignals.BaseLayer_SitDown, false);

		//Sit Up
		BasicSync(playerSignals.SofaSit_SofaSitUp, sofaAnimatorSignals.BaseLayer_SitUp, false);
	}
}
