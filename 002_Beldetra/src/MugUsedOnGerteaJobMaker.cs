/*
 * Starts the empty-mug-on-Gertea sequence. Setup stores Gertea (null if the item is not a
 * GerteaItem), the mug and its grab item. StartJob advances the story to GetTea, primes
 * MugUsedOnGerteaAE, then fills the mug's job manager.
 */
using Beldetra.InteractiveItem;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

public class MugUsedOnGerteaJobMaker<TEmptyMug> where TEmptyMug : ItemId
{
	#region [Injections]

	[Inject] public MugUsedOnGerteaAE TheMugUsedOnGerteaAE { get; set; }
	[Inject] public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }
	[Inject] public ProgressStorySignal ProgressStory { get; set; }

	#endregion [/Injections]

	GerteaItem _gertea;
	IMugItem _mug;
	GrabbableItem _grabableMug;

	public void Setup(IBeldetraItem gertea, IMugItem mug)
	{
		_gertea = gertea as GerteaItem;
		_mug = mug;
		_grabableMug = mug.GrabItem;
	}

	public void StartJob()
	{
		ProgressStory.Dispatch(StoryStates.GetTea);

		initAnimatorEvent();
		initJob();
	}

	void initAnimatorEvent()
	{
		TheMugUsedOnGerteaAE.Init();
		TheMugUsedOnGerteaAE.InitMug<TEmptyMug>(_mug, _gertea);
	}

	void initJob()
	{
		_grabableMug.TheJobManager.ClearJob();

		// Added after clearing, the move to Gertea's destination comes before the MakeTea use.
		_grabableMug.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(_gertea.ItemDestination);

		_grabableMug.TheJobManager += () =>
			{
				new MugTaskGenerator().UseOnGertea(_grabableMug, _gertea);
			};

		_grabableMug.TheJobManager.StartJob();
	}
}
