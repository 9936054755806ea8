/*
 * A cinema camera whose look depends on story progress. If LandOnPlanet is already complete at
 * construction, or once that state's exit is signalled, the camera clears to the skybox and turns
 * on SunShafts. Otherwise sun shafts start disabled.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Assets.IoC.Cinema._View;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;
using UnityStandardAssets.ImageEffects;


public class CockpitCameraView : Assets.Beldetra.IoC.Cinema._View.CinemaCameraView
{
    [Inject]
    public IStoryManager StoryManager { get; set; }
    [Inject]
    public StorySignals StorySignal { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        if (StoryManager.isStateComplete(StoryStates.LandOnPlanet))
        {
            this.camera.clearFlags = CameraClearFlags.Skybox;
            TurnOnSunrays();
        }
        else
        {
            TurnOffSunrays();
        }

        StorySignal.OnStoryStateExit.AddListener(OnStateComplete);
    }

    public void OnStateComplete(StoryStates state)
    {
        if (state == StoryStates.LandOnPlanet)
        {
            // Only the LandOnPlanet exit changes anything here, and no path turns the sun shafts
            // back off.
            this.camera.clearFlags = CameraClearFlags.Skybox;
            TurnOnSunrays();
        }
    }

    void TurnOnSunrays()
    {
        // A camera without a SunShafts component is skipped.
        SunShafts sunshafts = GetComponent<SunShafts>();
        if(sunshafts != null)
        {
            sunshafts.enabled = true;
        }
    }

    void TurnOffSunrays()
    {
        SunShafts sunshafts = GetComponent<SunShafts>();
        if (sunshafts != null)
        {
            sunshafts.enabled = false;
        }
    }
}
