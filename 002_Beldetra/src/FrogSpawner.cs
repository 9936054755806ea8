/*
 * Owns the claw machine frogs. SpawnFrogs destroys any existing frogs, instantiates one prefab per
 * position with a random yaw under this object, and initialises each with the others as neighbours
 * and staggered activity settings. It listens for the claw-collider-disabled signal, which returns
 * every frog to idle, and for the sleep signal. The frogsAsleep flag, cleared on spawn, lets sleep
 * happen once, freezes drowsiness updates and answers AreFrogsSleeping.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Beldetra.Achievements;

public class FrogSpawner : Id
{
    public BoxCollider WanderArea;

    public Transform[] FrogPositions;

    public GameObject Prefab;

    SignalHandler theSignalHandler;

    List<ClawMachineFrog> Frogs = new List<ClawMachineFrog>();
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }
    
       
    [Inject]
    public IAchievementManager AchievementManager { get; set; }

    /// <summary>
    /// Runs after injection because the handlers need the injected ClawMachineSignals; OnDestroy
    /// removes them.
    /// </summary>
    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(() => { foreach(ClawMachineFrog frog in Frogs) {frog.ClawColliderDisabled();} }, TheClawMachineSignals.ClawColliderDisabled);
        theSignalHandler.AddActionToSignal(PutFrogsToSleep, TheClawMachineSignals.PutFrogsToSleep);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        theSignalHandler.RemoveAll();
    }

    protected override void OnStart()
    {
        base.OnStart ();
    }

    public bool HasFrogs()
    {
        return Frogs.Count > 0;
    }

    public ClawMachineFrog[] SpawnFrogs()
    {
        foreach(ClawMachineFrog frog in Frogs)
        {
            if(frog != null)
            {
                Destroy(frog.gameObject);
            }
        }
        Frogs.Clear();
        frogsAsleep = false;

        foreach(Transform transform in FrogPositions)
        {
            GameObject spawned = Instantiate(Prefab, transform.position, GetRandomRotation());
            spawned.transform.parent = this.transform;
            ClawMachineFrog spawnedFrog = spawned.GetComponent<ClawMachineFrog>();
            // Instances without a ClawMachineFrog stay under this object but are not tracked, so
            // Frogs.Count can be below FrogPositions.Length.
            if(spawnedFrog != null)
            {
                Frogs.Add(spawned.GetComponent<ClawMachineFrog>());
            }            
        }

        for(int i = 0; i < Frogs.Count; i++)
        {
            ClawMachineFrog frog = Frogs[i];
            // Each neighbour list is a copy of all frogs minus the frog itself, used for the
            // blocking and landing-spot checks.
            List<ClawMachineFrog> others = new List<ClawMachineFrog>();
            others.AddRange(Frogs);
            others.Remove(frog);
            frog.Init(WanderArea, others);
            // Staggered by index: frog i idles 5(i+1) to 15(i+1) seconds with threshold 100 -
            // 25(i+1) clamped to 25..75. So frog 0 gets 5 to 15 and 75, frog 1 gets 10 to 30 and
            // 50, and later frogs get 25. Sleep animation ids start at 1.
            frog.SetFrogActivity(5 * (i + 1), 15 * (i + 1), Mathf.Clamp(100 - (25 * (i + 1)), 25, 75));
            frog.SleepAnimationId = i + 1;
        }

        return Frogs.ToArray();
    }

    public void DespawnFrogs()
    {
        foreach(ClawMachineFrog frog in Frogs)
        {
            if(frog != null)
            {
                Destroy(frog.gameObject);
            }
        }
        Frogs.Clear();
    }

    public void SetFrogDrowsiness(float value)
    {
        if(!frogsAsleep)
        {
            foreach(ClawMachineFrog frog in Frogs)
            {
                if(frog != null)
                {
                    frog.SetDrowsiness(value);
                }
            }
        }
    }

    /// <summary>
    /// Acts only on the first call after a spawn: it records the achievement, triggers each tracked
    /// frog's sleep, and stops SetFrogDrowsiness from changing frogs.
    /// </summary>
    public void PutFrogsToSleep()
    {
        if(!frogsAsleep)
        {
            frogsAsleep = true;
            AchievementManager.SleepFrogs();
            foreach(ClawMachineFrog frog in Frogs)
            {
                frog.PutToSleep();
            }
        }
    }

    private bool frogsAsleep = false;
    public bool AreFrogsSleeping
    {
        get
        {
            return frogsAsleep;
        }
    }

    /// <summary>
    /// Whole-degree yaw from 0 to 359, since the int overload of Random.Range excludes the maximum.
    /// </summary>
    private Quaternion GetRandomRotation()
    {
        return Quaternion.Euler(new Vector3(0f, Random.Range(0, 360), 0f));
    }
}
