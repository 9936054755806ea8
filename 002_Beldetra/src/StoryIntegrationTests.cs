/*
 * Three integration tests drive the story state machine through a shared StorySteps helper in a
 * given-when-then style. Each component builds its StorySteps in Awake, which Unity runs before
 * Start, and Start launches one scenario coroutine. A scenario first sets up progress, either
 * loaded from a file or freshly initialised. It then sends story signals in order and checks which
 * states are active, inactive or complete. The save test repeats the same checks after a save and
 * load, so state lost in that round trip shows up as a failed check.
 */
using Beldetra.Story;
using System.Collections;

[IntegrationTest.Timeout( 1000f )]
[IntegrationTest.DynamicTest("NodeCanvasUpgradeTest")]
public class CanLoadStoryProgress : _TestingComponent
{
  /// <summary>
  /// Created in Awake and given this component, so the helper's steps have a component to run their
  /// coroutines on.
  /// </summary>
  private StorySteps _storySteps;

  public void Awake()
  {
    _storySteps = new StorySteps(this);
  }

  public void Start()
  {
    // The scenario's return value is not kept. Success is reported only by IntegrationTest.Pass at
    // its end, and a scenario that stalls is left to the Timeout attribute.
    scenarioCanLoadDGFromJSON().ToCoroutine(this);
  }

  private IEnumerator scenarioCanLoadDGFromJSON()
  {
    yield return _storySteps.GivenStoryProgressLoadedFromFile().ToCoroutine(this);
    // After loading, the early search states are expected to be active and every later state
    // inactive. These expectations depend on the progress held in the loaded file.
    yield return _storySteps.ThenStateIsActive(
      StoryStates.Intro,
      StoryStates.FindCup,
      StoryStates.FindController,
      StoryStates.FindManual,
      StoryStates.FindFairyLiqud,
      StoryStates.FindGlove).ToCoroutine(this);
    yield return _storySteps.ThenStateIsInactive(
      StoryStates.ExitChair,
      StoryStates.GetTea,
      StoryStates.HandCup,
      StoryStates.Spilledge,
      StoryStates.HandCup,
      StoryStates.HandController,
      StoryStates.FindPaperclip,
      StoryStates.FindFloppy,
      StoryStates.DownloadDrivers,
      StoryStates.HandDrivers,
      StoryStates.OpenHatch,
      StoryStates.UseFairyLiqudHatch,
      StoryStates.UseTreadmill,
      StoryStates.UnlockBasement,
      StoryStates.ResetPower).ToCoroutine(this);

    // Reached only after the load step and both checks have been yielded.
    IntegrationTest.Pass();
  }
}

[IntegrationTest.DynamicTest("NodeCanvasUpgradeTest")]
[IntegrationTest.Timeout( 1000f )]
public class CanProgressToEndOfStory : _TestingComponent
{
  private StorySteps _storySteps;

  public void Awake()
  {
    _storySteps = new StorySteps(this);
  }

  public void Start()
  {
    scenarioCanProgressToEndOfStory().ToCoroutine(this);
  }

  private IEnumerator scenarioCanProgressToEndOfStory()
  {
    // Starts from freshly initialised progress rather than a file, so the two phases below begin
    // from a known state. They must run in this order.
    yield return _storySteps.GivenStoryProgressInitialised().ToCoroutine(this);
    yield return CanProgressToEndOfIntro().ToCoroutine(this);
    yield return CanProgressToEndOfCalibrate().ToCoroutine(this);

    IntegrationTest.Pass();
  }

  private IEnumerator CanProgressToEndOfIntro()
  {
    // Signals are sent one at a time in story order, and each step is yielded before the next
    // signal goes out.
    yield return _storySteps.GivenSignalIsSent(StoryStates.Intro).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.ExitChair).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindCup).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.GetTea).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.HandCup).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.Spilledge).ToCoroutine(this);

    // Finishing the intro leaves the remaining search states open. The controller, driver, hatch
    // and later tasks stay locked.
    yield return _storySteps.ThenStateIsActive(
      StoryStates.FindController,
      StoryStates.FindManual,
      StoryStates.FindFairyLiqud,
      StoryStates.FindGlove).ToCoroutine(this);
    yield return _storySteps.ThenStateIsInactive(
      StoryStates.HandController,
      StoryStates.FindPaperclip,
      StoryStates.FindFloppy,
      StoryStates.DownloadDrivers,
      StoryStates.HandDrivers,
      StoryStates.OpenHatch,
      StoryStates.UseFairyLiqudHatch,
      StoryStates.UseTreadmill,
      StoryStates.UnlockBasement,
      StoryStates.ResetPower).ToCoroutine(this);
    yield return _storySteps.ThenStateIsComplete(
      StoryStates.Intro,
      StoryStates.ExitChair,
      StoryStates.FindCup,
      StoryStates.GetTea,
      StoryStates.HandCup,
      StoryStates.Spilledge).ToCoroutine(this);
  }

  private IEnumerator CanProgressToEndOfCalibrate()
  {
    // Continues from where the intro phase stopped, so it relies on CanProgressToEndOfIntro having
    // run first.
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindController).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.HandController).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindPaperclip).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindFloppy).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.DownloadDrivers).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.HandDrivers).ToCoroutine(this);

    // After the driver chain, only FindFairyLiqud and FindGlove remain active. The hatch,
    // treadmill, basement and power states are still expected to be inactive.
    yield return _storySteps.ThenStateIsActive(
       StoryStates.FindFairyLiqud,
       StoryStates.FindGlove).ToCoroutine(this);
    yield return _storySteps.ThenStateIsInactive(
      StoryStates.OpenHatch,
      StoryStates.UseFairyLiqudHatch,
      StoryStates.UseTreadmill,
      StoryStates.UnlockBasement,
      StoryStates.ResetPower).ToCoroutine(this);
    yield return _storySteps.ThenStateIsComplete(
      StoryStates.Intro,
      StoryStates.ExitChair,
      StoryStates.FindCup,
      StoryStates.GetTea,
      StoryStates.HandCup,
      StoryStates.Spilledge,
      StoryStates.FindController,
      StoryStates.FindManual,
      StoryStates.HandController,
      StoryStates.FindPaperclip,
      StoryStates.FindFloppy,
      StoryStates.DownloadDrivers,
      StoryStates.HandDrivers);
  }
}

[IntegrationTest.Timeout( 1000f )]
[IntegrationTest.DynamicTest("NodeCanvasUpgradeTest")]
public class CanSaveStoryProgress : _TestingComponent
{
  private StorySteps _storySteps;

  public void Awake()
  {
    _storySteps = new StorySteps(this);
  }

  public void Start()
  {
    scenarioCanSaveProgress().ToCoroutine(this);
  }

  private IEnumerator scenarioCanSaveProgress()
  {
    // Uses the same fresh start as the end-of-story test, so the saved snapshot reflects only the
    // signals sent below.
    yield return _storySteps.GivenStoryProgressInitialised().ToCoroutine(this);
    yield return ProgressToEndOfIntro().ToCoroutine(this);
    yield return SaveAndLoad().ToCoroutine(this);

    IntegrationTest.Pass();
  }

  private IEnumerator ProgressToEndOfIntro()
  {
    yield return _storySteps.GivenSignalIsSent(StoryStates.Intro).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.ExitChair).ToCoroutine(this);
    // FindController is sent here, earlier than in the end-of-story test. After the intro,
    // HandController is therefore expected active and FindController complete, rather than
    // FindController being active.
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindController).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.FindCup).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.GetTea).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.HandCup).ToCoroutine(this);
    yield return _storySteps.GivenSignalIsSent(StoryStates.Spilledge).ToCoroutine(this);

    yield return _storySteps.ThenStateIsActive(
      StoryStates.HandController,
      StoryStates.FindManual,
      StoryStates.FindFairyLiqud,
      StoryStates.FindGlove).ToCoroutine(this);
    yield return _storySteps.ThenStateIsInactive(
      StoryStates.FindPaperclip,
      StoryStates.FindFloppy,
      StoryStates.DownloadDrivers,
      StoryStates.HandDrivers,
      StoryStates.OpenHatch,
      StoryStates.UseFairyLiqudHatch,
      StoryStates.UseTreadmill,
      StoryStates.UnlockBasement,
      StoryStates.ResetPower).ToCoroutine(this);
    yield return _storySteps.ThenStateIsComplete(
      StoryStates.FindController,
      StoryStates.Intro,
      StoryStates.ExitChair,
      StoryStates.FindCup,
      StoryStates.GetTea,
      StoryStates.HandCup,
      StoryStates.Spilledge).ToCoroutine(this);
  }

  private IEnumerator SaveAndLoad()
  {
    // Saves and then loads straight back. The checks below repeat those at the end of
    // ProgressToEndOfIntro, so any state the round trip changes fails one of them.
    yield return _storySteps.SaveProgress().ToCoroutine(this);
    yield return _storySteps.LoadProgress().ToCoroutine(this);

    yield return _storySteps.ThenStateIsActive(
      StoryStates.HandController,
      StoryStates.FindManual,
      StoryStates.FindFairyLiqud,
      StoryStates.FindGlove).ToCoroutine(this);
    yield return _storySteps.ThenStateIsInactive(
      StoryStates.FindPaperclip,
      StoryStates.FindFloppy,
      StoryStates.DownloadDrivers,
      StoryStates.HandDrivers,
      StoryStates.OpenHatch,
      StoryStates.UseFairyLiqudHatch,
      StoryStates.UseTreadmill,
      StoryStates.UnlockBasement,
      StoryStates.ResetPower).ToCoroutine(this);
    yield return _storySteps.ThenStateIsComplete(
      StoryStates.FindController,
      StoryStates.Intro,
      StoryStates.ExitChair,
      StoryStates.FindCup,
      StoryStates.GetTea,
      StoryStates.HandCup,
      StoryStates.Spilledge).ToCoroutine(this);
  }
}
