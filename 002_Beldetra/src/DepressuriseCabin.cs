/*
 * One-time cabin depressurisation reaction: on the first DepressuriseCabin interaction signal it
 * plays an announcement, starts a mumble, dispatches DepressuriseCabinSignal, raises threat by 1
 * and plays its sound effect. The announcement signal is injected straight into this class rather
 * than relayed through a mediator.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.CockpitSim.Common;

public class DepressuriseCabin : ReactionObj
{

    public AudioSource SFX;
    
    public Announcement announcement;

    private bool hasFired = false;

    [Inject]
    public PlayAnnouncement playAnnouncement { get; set; }

    [Inject]
    public DepressuriseCabinSignal DepressuriseSignal { get; set; }

	[PostConstruct(2)]
    public void OnConstruct2()
	{
        TheInteractionSignals.DepressuriseCabin.AddListener(Interact);
	}

    protected override void OnDestroy()
    {
       base.OnDestroy();

        TheInteractionSignals.DepressuriseCabin.RemoveListener(Interact);
    }

    public void Interact(bool IsOn)
    {
        if (!hasFired)
        {
            // play announcement that the cabin is being depressurised
            playAnnouncement.Dispatch(announcement);
            StartCoroutine(PlayMumbleNo(2f));
        
            DepressuriseSignal.Dispatch();

            IncreaseThreat(1f);

            hasFired = true;

            SFX.Play();
        }
    }
}
