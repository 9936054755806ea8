/*
 * Editor variant of PS4 connected storage. Init and terminate do nothing, and clearing the busy
 * state is forwarded to the plugin, which must be a TestableSaveLoadPluginSeam or the cast throws.
 */
using Calratec;
using strange.extensions.signal.impl;
using UnityEngine;

public class EditorPs4ConnectedStorage : Ps4ConnectedStorage 
{
    public EditorPs4ConnectedStorage(SaveLoadPlugin_Seam saveLoadPlugin) : base(saveLoadPlugin)
    {}

    //##################################################################
    // SEAM
    //
    protected override void Seam_Init() 
    {
    }
    //
    //##################################################################
    
    public override void Seam_Terminate() 
    {
    }
    
    
    public override void Seam_SetToNotBusy()
    {
        // SIM
        ((TestableSaveLoadPluginSeam)this.SaveLoadPlugin).SetToNotBusy();
    }
}
