/*
 * Sets up the supply crate item, its cutscene camera and the marker types used to find Aled's
 * destinations. SupplyCrateFactory.Make fills the destination transforms and names, and
 * MakePostLoad calls Init, which hands the binocular dialogue to SupplyCrateAE and initialises the
 * three animation-event handlers. Interacting runs the open-crate animation only while the
 * OpenCrate story state is active; otherwise the already-used dialogue plays.
 * SupplyCrateCamMediator swaps cameras on the SupplyCrate player state, which SupplyCrateAE.UseCam
 * requests.
 */
using System;
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;
using UnityEngine;
using Beldetra.Common;
using Beldetra.Refactored;
using Assets.Beldetra.IoC.Cinema._View;

/// <summary>
/// Empty Id subclasses that serve only as type markers. Make finds the two Aled destination markers
/// under the crate's Id with FindMe.
/// </summary>
public class SupplyCrateAledDestinationDuringPlayerInteractionId : Id { }
public class SupplyCrateAledDestinationId : Id { }
public class SupplyCrateAledLadderDestinationId : Id { }
public class SupplyCrateAledBinocularsHandPivotId : Id { }

public class SupplyCrateCamMediator : Assets.Beldetra.IoC.Cinema._View.CameraMediator
{
		[Inject]
		public SupplyCrateCamView view { get; set; }

		[Inject]
		public PlayerStateSignals ThePlayerStateSignals { get; set; }

		[Inject]
		public Assets.Beldetra.IoC.Cinema.Common.UseCutsceneCamera useCameraSignal { get; set; }

		[Inject]
		public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera useCinemaCamera { get; set; }

		/// <summary>
		/// Listens to the SupplyCrate state's enter and exit signals; OnRemove detaches the same
		/// two listeners.
		/// </summary>
		public override void OnRegister()
		{
				base.OnRegister();

				ThePlayerStateSignals.SupplyCrate.OnEnter.AddListener(StartSupplyCrate);
				ThePlayerStateSignals.SupplyCrate.OnExit.AddListener(StopSupplyCrate);
		}

		public override void OnRemove()
		{
				base.OnRemove();

				ThePlayerStateSignals.SupplyCrate.OnEnter.RemoveListener(StartSupplyCrate);
				ThePlayerStateSignals.SupplyCrate.OnExit.RemoveListener(StopSupplyCrate);
		}

		/// <summary>
		/// Enables the crate camera only when it matches the target camera by hash code, and
		/// disables it for any other target.
		/// </summary>
		protected override void SetCameraTarget(Assets.Beldetra.IoC.Cinema.Common.CinemaTarget target)
		{
				var camera = view.GetComponent<Camera>();
				camera.enabled = camera.GetHashCode() == target.targetCamera.GetHashCode();
		}

		private void StartSupplyCrate()
		{
				// Hands the crate view's Camera component to the cutscene-camera signal.
				useCameraSignal.Dispatch(view.GetComponent<Camera>());
		}

		private void StopSupplyCrate()
		{
				// Dispatches UseCinemaCamera when the SupplyCrate state exits.
				useCinemaCamera.Dispatch();
		}
}


public class SupplyCrateCamView : CameraView
{
}

[ItemFactoryLinkUp(typeof(SupplyCrateItem), typeof(SupplyCrateFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof(SupplyCrateItem), typeof(SupplyCrateFactory))]
public class SupplyCrateItemId : GenericItemId<SupplyCrateItem>
{
    /// <summary>
    /// Scene references read through SupplyCrateItem's properties; BinocularDialogue is copied onto
    /// SupplyCrateAE by Init.
    /// </summary>
    public Transform EnglishLookBinocularDestination;
    public DTOwner BinocularDialogue;
    public DTOwner AlreadyUsedDialogue;
}

public class SupplyCrateFactory : IItemFactory
{
    private readonly SupplyCrateItem _item;

    public SupplyCrateFactory(SupplyCrateItem item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        // Both markers must exist under the crate's Id, because FindMe's result is dereferenced at
        // once. SupplyCrateAE sends Aled to these transforms.
        _item.AledDestination = _item.TheId.FindMe<SupplyCrateAledDestinationId>().transform;
        _item.AledDestinationDurringPlayerInteraction = _item.TheId.FindMe<SupplyCrateAledDestinationDuringPlayerInteractionId>().transform;


        // OpenCrate is the trigger name for the crate's animator action.
        _item.TriggerName = "OpenCrate";
        _item.DisplayName = "SUPPLY CRATE".ToUpper();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
        // Wires the crate's animation-event handlers through SupplyCrateItem.Init.
        _item.Init();
    }
}


public class SupplyCrateItem : InteractiveItem
{
    [Inject]
    public SupplyCrateAE SupplyCrateAe { get; set; }

    [Inject]
    public AledGiveBinocularsAE EnglishBinocularsAE { get; set; }

    [Inject]
    public BinocularAE BinocularAe { get; set; }

    public Transform EnglishLookBinocularDestination
    {
        get { return ((SupplyCrateItemId) TheId).EnglishLookBinocularDestination; }
    }

    public DTOwner AlreadyUsedDialogue
    {
        get { return ((SupplyCrateItemId) TheId).AlreadyUsedDialogue; }
    }

    /// <summary>
    /// Filled by SupplyCrateFactory.Make. SupplyCrateAE.EndCam reads it for Aled's final position.
    /// </summary>
    public Transform AledDestination;
    /// <summary>
    /// Filled by SupplyCrateFactory.Make. SupplyCrateAE.UseCam reads it for Aled's spot while the
    /// crate animation plays.
    /// </summary>
    public Transform AledDestinationDurringPlayerInteraction;

    public SupplyCrateItem()
    {
        // While OpenCrate is active, the job queue is cleared and one interact task is started
        // with animatorLauncher and the crate's Dialogue. In any other story state, only
        // AlreadyUsedDialogue plays.
        OnInteraction = () =>
        {
            if (StoryManager.isStateActive(Beldetra.Story.StoryStates.OpenCrate))
            {
                new ItemTasks(this)
                    .ClearJob()
                    .InteractTaskWithDialogue(animatorLauncher, Dialogue, true)
                    .StartJob();
            }
            else
            {
                AlreadyUsedDialogue.Play();
            }
        };
    }

    /// <summary>
    /// BinocularDialogue is copied onto SupplyCrateAE before its Init, so EndCam has a dialogue to
    /// play. The three handlers are then initialised in turn.
    /// </summary>
    public void Init()
    {
        SupplyCrateAe.BinocularDialogue = ((SupplyCrateItemId) TheId).BinocularDialogue;
        SupplyCrateAe.Init();
        BinocularAe.Init();
        EnglishBinocularsAE.Init();
    }
}
