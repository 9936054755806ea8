/*
 * Mediates an InteractableView and exposes OnMumbleNo, which dispatches the MumbleNo signal when
 * called.
 */
using UnityEngine;
using strange.extensions.injector;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class InteractableMediator : Mediator {
    [Inject]
    public InteractableView view { get; set; }
    [Inject]
    public MumbleNo mumbleSignal { get; set; }

    public InteractableMediator() { }

    public override void OnRegister()
    {
            
    }

    public void OnMumbleNo()
    {
      this.mumbleSignal.Dispatch();
    }
  }
}
