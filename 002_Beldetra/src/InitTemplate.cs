/*
 * Injected view whose start runs the cinema model, dispatches the fade-from-black signal with -1,
 * and then dispatches StartGame, in that order.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Calratec;
using strange.extensions.mediation.impl;

public class InitTemplate : View
{
    public InitTemplate()
    {
    }

    [Inject]
    public GameSignals TheGameSignals
    {
        get;
        set;
    }

    [Inject]
    public FadeFromBlack fadeFromBlackSignal
    {
        get;
        set;
    }

    [Inject]
    public ICinemaModel cinema
    {
        get;
        set;
    }

    protected override void OnStart()
    {
        base.OnStart();

        cinema.StartCinema();
        fadeFromBlackSignal.Dispatch(-1f);
        TheGameSignals.StartGame.Dispatch();
    }
}
