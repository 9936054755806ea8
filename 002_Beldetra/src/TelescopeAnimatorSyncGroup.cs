/*
 * Pairs the player's animator, as dominant, with the telescope's animator, and links the player's
 * InteractionGags_Scope state to the telescope's BaseLayer_ScopeTurn state along with the
 * telescope's dialogue.
 */
using UnityEngine;
using Calratec;
using Beldetra;
using Beldetra.Common;
using Beldetra.Player.Move;

public class TelescopeAnimatorSyncGroup : DialogueAnimatorSyncGroup 
{
	[Inject]
	public IPlayerMoveMono ThePlayer {get;set;}
	public void Init(TelescopeItem item)
	{
		var playerSignals = ThePlayer.theTestPlayer.TheAnimatorSignals;
		var itemSignals = new TelescopeAnimatorSignals();

		SetDominantAnimator (ThePlayer.TheUnityAnimator);
		SetSecondaryAnimator (item.GetAnimator ());
		DialogueLink (playerSignals.InteractionGags_Scope, itemSignals.BaseLayer_ScopeTurn, item.Dialogue);
	}
}
