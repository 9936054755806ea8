/*
 * Plays an attract video on the title screen after a stretch of idleness. While the menu is
 * enabled, Update adds frame time to an idle counter that any input resets. Past 30 seconds,
 * DisplayVideo disables the menu and shows a black transition screen, and one second later
 * StartPlayback reveals the video image. A button press, click or held mouse button during
 * playback calls StopVideo, which shows a white transition; one second later ReturnTitleScreen
 * raises the menu and hides the video. The flags _prepingVideo, _videoPlaying and _stoppingVideo
 * mark these phases.
 */
using Calratec;
using Calratec.InputManager;
using Calratec.Menu;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class IntroVideo : View, IPointerClickHandler
{
    #region Injects

    [Inject] public ISceneLoader SceneLoader { get; set; }
    [Inject] public MenuSignals TheMenuSignals { get; set; }
    [Inject] public TitleScreenSignals TitleSignals { get; set; }
    [Inject] public GameSignals GameSignals { get; set; }

    #endregion Injects
    
    private RawImage _videoImage;

    private bool _videoPlaying = false;
    private bool _prepingVideo = false;
    private bool _stoppingVideo = false;
    /// <summary>
    /// Timer shared by the prep and stop phases; it is reset to zero at the start of each.
    /// </summary>
    private float _prepTime;
    
    private const float TotalPrepTime = 1;

    private float _timeSinceLastInput = 0;
    const float PlayVideoIdleTime = 30;

    /// <summary>
    /// Set by TitleSignals.EnableMenu; the idle counter grows only while this is true.
    /// </summary>
    private bool _menuEnabled = false;

    #region PostConstructs

    [PostConstruct]
    public void OnConstruct()
    {
        _videoImage = GetComponent<RawImage>();
        _videoImage.enabled = false;
        TheMenuSignals.Move.OnStay.AddListener(OnAxis);
        TheMenuSignals.AuxilliaryMove.OnStay.AddListener(OnAxis);
        TheMenuSignals.LeftAuxilliary.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.RightAuxilliary.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.MenuSelect.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.Inventory.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.Cancel.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.Select.OnDown.AddListener(OnButtonPress);
        TheMenuSignals.Examine.OnDown.AddListener(OnButtonPress);
        // A user profile change counts as a button press, so it also stops a playing video or
        // resets the idle counter.
        GameSignals.ChangeUserProfile.AddListener(OnButtonPress);
        TitleSignals.DisableMenu.AddListener(OnMenuDisabled);
        TitleSignals.EnableMenu.AddListener(OnMenuEnabled);
    }

    #endregion PostConstructs

    protected override void OnDestroy()
    {
        base.OnDestroy();
        TheMenuSignals.Move.OnStay.RemoveListener(OnAxis);
        TheMenuSignals.AuxilliaryMove.OnStay.RemoveListener(OnAxis);
        TheMenuSignals.LeftAuxilliary.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.RightAuxilliary.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.MenuSelect.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.Inventory.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.Cancel.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.Select.OnDown.RemoveListener(OnButtonPress);
        TheMenuSignals.Examine.OnDown.RemoveListener(OnButtonPress);
        GameSignals.ChangeUserProfile.RemoveListener(OnButtonPress);
        TitleSignals.DisableMenu.RemoveListener(OnMenuDisabled);
        TitleSignals.EnableMenu.RemoveListener(OnMenuEnabled);
    }

    void OnButtonPress()
    {
        if (_videoPlaying)
        {
            StopVideo();
        }
        else
        {
            InputPressed();
        }
    }

    /// <summary>
    /// Stick movement with magnitude 0.3 or less is ignored; larger axis input resets the idle
    /// counter but never stops a playing video.
    /// </summary>
    void OnAxis(ITwoAxisControl control)
    {
        if (control.Value.magnitude > 0.3f)
        {
            InputPressed();
        }
    }

    void OnMenuEnabled()
    {
        _menuEnabled = true;
    }
    
    /// <summary>
    /// Disabling the menu also resets the idle counter, so the 30-second wait starts over once the
    /// menu is enabled again.
    /// </summary>
    void OnMenuDisabled()
    {
        _menuEnabled = false;
        InputPressed();
    }

    void InputPressed()
    {
        _timeSinceLastInput = 0;
    }

    private void Update()
    {
        // Polled every frame, so holding a mouse button keeps the counter at zero; during playback
        // the first such frame stops the video.
        if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
        {
            OnButtonPress();
        }

        if (!_videoPlaying)
        {

            if (_menuEnabled)
            {
                _timeSinceLastInput += Time.deltaTime;
            }

            // A press during preparation only resets the idle counter, because _videoPlaying is
            // still false; it does not cancel the pending playback.
            if (_prepingVideo)
            {
                _prepTime += Time.deltaTime;
                if (_prepTime > TotalPrepTime)
                {
                    _prepingVideo = false;
                    StartPlayback();
                }
            }
            else if(_stoppingVideo)
            {
                _prepTime += Time.deltaTime;
                if (_prepTime > TotalPrepTime)
                {
                    ReturnTitleScreen();
                }
            }
            else if (_timeSinceLastInput > PlayVideoIdleTime)
            {
                DisplayVideo();
            }
        }
    }

    public void DisplayVideo()
    {
        TitleSignals.DisableMenu.Dispatch();
        SceneLoader.SetTransitionColor(Color.black);
        SceneLoader.ShowBlackScreen();
        _prepTime = 0;
        _prepingVideo = true;
    }

    public void StartPlayback()
    {
        _videoImage.enabled = true;
        SceneLoader.HideLoadingScreen();
        _videoPlaying = true;
    }
    
    public void StopVideo()
    {
        SceneLoader.SetTransitionColor(Color.white);
        SceneLoader.ShowBlackScreen();
        _videoPlaying = false;
        _stoppingVideo = true;
        _prepTime = 0;
    }

    /// <summary>
    /// Resetting the idle counter means the video plays again only after another 30 idle seconds
    /// with the menu enabled.
    /// </summary>
    void ReturnTitleScreen()
    {
        TitleSignals.MenuUp.Dispatch();
        _stoppingVideo = false;
        _videoImage.enabled = false;
        _timeSinceLastInput = 0;
        SceneLoader.HideLoadingScreen();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        OnButtonPress();
    }
}
