/*
 * Scene-side identity for the flagpole, linked to FlagpoleItem and its factory. It holds the
 * effects object, dialogues and sound the item reads, and forwards its destruction so the item
 * drops its signal listeners.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Story;
using UnityEngine;

[ItemFactoryLinkUp(typeof(FlagpoleItem), typeof(FlagpoleItemFactory))]
public class FlagpoleItemId : GenericItemId<FlagpoleItem>
{
    public enum FlagpoleState
    {
        On = 0,
        Off = 1
    }

    public GameObject Effects;

    public DTOwner InteractOn;
    public DTOwner InteractOff;

    public SFXView SFX;

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if(GenericItem != null)
        {
            GenericItem.OnDestroy();
        }
    }
}
