/*
 * Editor variant of the Xbox initializer that skips plugin setup and PLM event subscription, and
 * reports itself fully initialized at once.
 */
using UnityEngine;

public class EditorXboxInitializer : XboxInitializer 
{
    public EditorXboxInitializer()
    {
    }

    public override void Seam_InitialisePlugins()
    {
    }
    
    public override void Seam_SubscribeToPlmEvents()
    {
    }
    
    public override void Seam_UnsubscribeFromPlmEvents()
    {
    }
    
    public override bool Seam_IsFullyInitialized()
    {
        return true;
    }
}
