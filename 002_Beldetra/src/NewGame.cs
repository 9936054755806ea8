/*
 * Starts a new game from the title menu. Submit proceeds through SignInAndContinue only when
 * enabled. GetUserConfirmation shows a warning if valid save data exists, otherwise calls
 * ApplyChanges directly. OnSubmit then starts PrepareForLoad, and LoadGame loads the
 * InsideImperialise level.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The New Game menu item.
/// Warns before starting a new game when valid save data already exists.
/// </summary>
public class NewGame : TitleLoadGameMenuItem
{
    public Beldetra.Options.ApplyChangesWarning ShowWarning;

    protected override bool IsNewGame { get { return true; } }
    public override void Submit()
    {
        // Submissions are ignored while submitEnabled is false.
        if (submitEnabled)
            SignInAndContinue();
    }

    protected override void OnSubmit()
    {
        // Drops the Reset action registered in GetUserConfirmation, so going back no longer
        // triggers it once loading begins.
        _goBackSignalHandler.RemoveAll();
        StartCoroutine(PrepareForLoad());
    }

    protected override void GetUserConfirmation()
    {
        // Registered before either branch, so going back calls Reset while confirmation is
        // pending.
        _goBackSignalHandler.AddActionToSignal(Reset, menuSignals.GoBack);
        if(TheGameSessionController.HasValidSaveData())
            DisplayWarning();
        else
            ApplyChanges();
    }

    protected override void LoadGame()
    {
        // Fades out only on activation, and activation waits for a confirmed command.
        TheLevelLoader.Load(new Calratec.LoadingOptions(Beldetra.Loader.Levels.InsideImperialise)
        {
            FadeOutWhenLoading = false,
            FadeOutWhenActivating = true,
            ShowLoadingText = true,
            WaitForActivateCommand = true,
            ConfirmActivation = true,
            UnloadFirstOnMobile = false
        });
    }
    private void DisplayWarning()
    {
        ShowWarning.SetAppliesToGameObject(gameObject);
        ShowWarning.Visible = true;
    }
}
