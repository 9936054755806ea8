/*
 * Title-screen entry that hides its own game object once injection completes; its Submit and
 * EnableMenu overrides do nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class ExitGame : TitleScreenMenuItem
{
    
    #region PostConstruct
    [PostConstruct(2)]
    public void OnExitConstruct()
    {
        gameObject.SetActive(false);
    }
    #endregion PostConstruct
    
    public override void Submit()
    {
    }

    public override void EnableMenu()
    {
    }
}
