/*
 * Scene Id for the rubber glove. It exposes the glove's dialogues and inflated destination to
 * RubberGloveItem, holds the injected gate and grab animation handlers and defines the
 * SpecialStates flags.
 */
using System;
using Beldetra.Loader;
using Calratec;
using UnityEngine;
using strange.extensions.context.impl;
using Beldetra.Player.UseEvent;
using Beldetra.InteractiveItem;
using Beldetra.Player;
using Beldetra.Player.Move;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;
using Calratec.Dialogue;
using Beldetra.Refactored;
using Beldetra.Story;
using UnityEngine.UI;

using IOC = Beldetra.Loader;
using strange.extensions.signal.impl;

/// <summary>
/// Registers the glove factory once for the InsideImperialise level and once without a level
/// argument.
/// </summary>
[ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(RubberGloveItem), typeof(RubberGloveItemFactory))]
[ItemFactoryLinkUpAttribute(typeof(RubberGloveItem), typeof(RubberGloveItemFactory))]
public class RubberGloveItemId : GenericGrabItemId<RubberGloveItem>
{
    /// <summary>
    /// The values are powers of two so states combine: 3 means Blownup and OnCompressor, and 5
    /// means Blownup and OnGround.
    /// </summary>
    [Flags]
    public enum SpecialStates
    {
        Blownup = 1,
        OnCompressor = 2,
        OnGround = 4
    }

    public DTOwner LargeExamineDialogue;
    public DTOwner TooSmallDialogue;
    public DTOwner UseOnAledDialogue;
    public DTOwner UseKittyLitter;

    [Inject]
    public RubberGloveGrabbedItemAE TheRubberGloveGrabbedItemAE { get; set; }

    [Inject]
    public StandardGrabItemAE TheStandardGrabItemAE { get; set; }

    [Inject]
    public RubberGloveUsedOnGate TheRubberGloveUsedOnGate { get; set; }

    public Transform InflatedDestination;

    /// <summary>
    /// Adds nothing to the base teardown.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
