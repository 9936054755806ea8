/*
 * Makes the vacuum alternate between two player gag animations on successive interactions and
 * keeps the vacuum's own animator in step with them. Each interaction rebuilds the trigger list,
 * then waits for the exit signal of the current entry. It plays interaction dialogue only for the
 * Vacuum trigger, then advances the index cyclically and sets TriggerName to the next entry's
 * name.
 */
using System;
using System.Collections.Generic;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using strange.extensions.signal.impl;
using UnityEngine;

public class VacuumItem : InteractiveItem
{
	private int currentTrigger = 0;

	private List<Pair<string, Signal>> triggerList = new List<Pair<string, Signal>>();

	public VacuumItem()
	{
		this.OnInteraction = delegate()
		{
			EnglishAnimatorSignals theAnimatorSignals = thePlayer.theTestPlayer.TheAnimatorSignals;
			VacuumItem vacuumItem = this;
			List<Pair<string, Signal>> list = new List<Pair<string, Signal>>();
			list.Add(new Pair<string, Signal>("Vacuum", theAnimatorSignals.InteractionGags_Vacuum.OnExit));
			list.Add(new Pair<string, Signal>("NoVacuum", theAnimatorSignals.InteractionGags_NoVacuum.OnExit));
			vacuumItem.triggerList = list;

			// The signal is chosen with the index as it stands before the callback advances it.
			new ItemTasks(this).ClearJob().InteractTask(animatorLauncher, true).SignalCallback(this.triggerList[this.currentTrigger].Right, delegate
			{
				if (this.TriggerName == "Vacuum")
				{
					this.dialoguePlayInteract();
				}
				// With two entries the index goes 0, 1, 0, so TriggerName alternates NoVacuum
				// after Vacuum and back.
				this.currentTrigger++;
				if (this.currentTrigger >= this.triggerList.Count)
				{
					this.currentTrigger = 0;
				}
				this.TriggerName = this.triggerList[this.currentTrigger].Left;
			}).StartJob();
		}
		;
	}
}
public class VacuumAnimationSyncGroup : BasicAnimatorSyncGroup
{
	private VacuumItem _item;

	[Inject]
	public Beldetra.Player.Move.IPlayerMoveMono player { get; set; }

	public void SetItem(VacuumItem item)
	{
		this._item = item;
	}

	/// <summary>
	/// SetItem must come first because the secondary animator comes from the stored item. The
	/// player's animator leads, and each gag state is paired with the matching vacuum state.
	/// </summary>
	public void Init()
	{
		EnglishAnimatorSignals theAnimatorSignals = this.player.theTestPlayer.TheAnimatorSignals;
		VacuumAnimatorSignals vacuumAnimatorSignals = new VacuumAnimatorSignals();
		base.SetDominantAnimator(Beldetra.Common.Finder.FindMe<Beldetra.Player.Move.PlayerMoveMono>().TheAnimator);
		base.SetSecondaryAnimator(this._item.GetAnimator());
		
		BasicSync(theAnimatorSignals.InteractionGags_Vacuum, vacuumAnimatorSignals.BaseLayer_Attack, false);
		BasicSync(theAnimatorSignals.InteractionGags_NoVacuum, vacuumAnimatorSignals.BaseLayer_NoAttack, false);
		
	}
}
