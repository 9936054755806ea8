/*
 * Scene-side identity for the cupboard, linked to CupboardItem and its factory for one level and
 * in general. It holds the dialogues and sounds the item reads, and passes its own destruction on
 * to the item.
 */
using System;
using Calratec;
using Calratec.DialogueTrees;
using Calratec.Extensions;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(CupboardItem), typeof(CupboardFactory))]
[ItemFactoryLinkUp(typeof(CupboardItem), typeof(CupboardFactory))]
public class CupboardItemId : GenericItemId<CupboardItem>
{
    /// <summary>
    /// These flags are stored in CupboardItem.SpecialState; a value of 3 means unlocked and opened.
    /// </summary>
    [Flags]
    public enum SpecialStates
    {
        Unlocked = 1,
        Opened = 2
    }

    public DTOwner TakeMotorDialogue;
    public DTOwner TakeMotorFinishedDialogue;

    public SFXView OpenSFXGirl;
    public SFXView OpenSFXNoGirl;

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if(GenericItem != null)
        {
            GenericItem.OnDestroy();
        }
    }
}
