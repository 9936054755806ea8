/*
 * Title-screen Continue entry that loads the level stored in the latest save. It is interactable
 * only when storage is ready, valid save data exists and submit is enabled. A change of signed-in
 * user clears it, and it is recomputed when SaveGUI reports that loading has finished. Submitting
 * signs in and continues. LoadGame points the session at the newest file and loads its saved
 * level.
 */
using Calratec;
using Beldetra.Loader;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.EventSystems;

public class Continue : TitleLoadGameMenuItem
{
    /// <summary>
    /// Injected members are set before PostConstruct methods run, so SaveGUI and UserHandler are
    /// usable here.
    /// </summary>
    [PostConstruct(2)]
    public void OnConstructContinue()
    {
        interactable = SaveGUI.IsStorageReady && ShouldBeEnabled;
        Debug.Log("Continue Interactable Set (Construct): " + interactable);
        UserHandler.OnLegalSessionUserChange.AddListener(OnStartCreateStorage);
        SaveGUI.OnLoadComplete.AddListener(OnFinishCreateStorage);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (UserHandler != null)
        {
            UserHandler.OnLegalSessionUserChange.RemoveListener(OnStartCreateStorage);
        }

        if (SaveGUI != null)
        {
            SaveGUI.OnLoadComplete.RemoveListener(OnFinishCreateStorage);
        }
    }
    
    public override void Submit()
    {
        if (submitEnabled)
        {
            SignInAndContinue();
        }
    }
    
    protected override void OnSubmit()
    {
        StartCoroutine(PrepareForLoad());
    }

    protected override void LoadGame()
    {
        // Fallback level used when the session has no file after pointing at the latest one.
        Levels level = Levels.InsideImperialise;

        TheGameSessionController.SetSessionToLatestFile();

        if (Session.TheFile != null)
        {
            level = Session.TheFile.GetSavedLevel();
        }

        // The load waits for an activation command and fades out only on activation, not while
        // loading.
        TheLevelLoader.Load(new LoadingOptions(level)
        {
            FadeOutWhenLoading = false,
            FadeOutWhenActivating = true,
            ShowLoadingText = false,
            WaitForActivateCommand = true,
            ConfirmActivation = false,
            UnloadFirstOnMobile = false
        });
    }

    bool HasSaveGameData
    {
        get { return TheGameSessionController.HasValidSaveData(); }
    }

    bool ShouldBeEnabled
    {
        get { return HasSaveGameData && submitEnabled; }
    }

    void OnStartCreateStorage()
    {
        interactable = false;
    }

    /// <summary>
    /// Storage readiness is not rechecked here because this handler is the load-complete event
    /// itself.
    /// </summary>
    void OnFinishCreateStorage()
    {
        interactable = ShouldBeEnabled;
    }

    protected override void OnMenuEnabledChanged()
    {
        interactable = SaveGUI.IsStorageReady && ShouldBeEnabled;
        // Calls Select only when the currently selected object is this one, comparing the two by
        // GetHashCode.
        if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject != null &&
            EventSystem.current.currentSelectedGameObject.GetHashCode() == gameObject.GetHashCode())
        {
            Select();
        }
    }
}
