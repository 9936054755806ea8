/*
 * Hides its canvas group while paused or while the wheel machine is loading, and shows it
 * otherwise. Visibility is recomputed on start, on each wheel state change, and on pause and
 * resume. Subclasses can replace the rule by overriding SetVisiblity.
 */
using Calratec;
using Calratec.InputManager.GUI;
using Calratec.Scripts;
using UnityEngine;

public class ScreenText : PauseableView
{
  [Inject]
  public Beldetra.InteractionWheel.IWheelGameMachine WheelMachine { get; set; }

  private bool isPaused;
  private CanvasGroupFader _canvasGroupFader;
  protected CanvasGroupFader Canvas
  {
    get
    {
      // The fader is looked up on first use and cached, so SetVisiblity works even from a
      // subclass's PostConstruct.
      if (_canvasGroupFader == null)
      {
        _canvasGroupFader = GetComponent<CanvasGroupFader>();
      }

      return _canvasGroupFader;
    }
  }

  protected override void OnStart()
  {
    base.OnStart();
    WheelMachine.WheelStateChanged.AddListener(OnWheelStateChanged);
    SetVisiblity();
  }

  protected override void OnDestroy()
  {
    base.OnDestroy();
    WheelMachine.WheelStateChanged.RemoveListener(OnWheelStateChanged);
  }

  private void OnWheelStateChanged(Beldetra.InteractionWheel.WheelStateChangeData data)
  {
    SetVisiblity();
  }

  public override void OnPause()
  {
    base.OnPause();
    isPaused = true;
    SetVisiblity();
  }

  public override void OnResume()
  {
    base.OnResume();
    isPaused = false;
    SetVisiblity();
  }

  protected virtual void SetVisiblity()
  {
    if (isPaused || WheelMachine.IsLoading)
    {
      Canvas.Visible = false;
    }
    else
    {
      Canvas.Visible = true;
    }
  }
}
