/*
 * Runtime side of the claw machine. Each update advances the drowsiness calculator and passes its
 * value to the frogs through the scene's FrogSpawner, which is cached once found. CatchFrog and
 * TakeFrog mirror each other: they notify the prize door, switch the item's colliders off while a
 * frog is caught and back on once it is taken, and ask the item collector to drop disabled items.
 * The other methods run jobs for interacting without coins or with a frog in the inventory.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Achievements;
using Beldetra.Inventory;

public class ClawMachineItem : InteractiveItem
{
    public FrogDrowsinessCalc DrowsinessCalc;
    public Collider ItemCollider;

    [Inject]
    public LabCinemaSignals labZoneSignal { get; set; }
    [Inject]
    public BicycleSignals TheBicycleSignals { get; set; }
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }
    [Inject]
    public PrizeDoorItem PrizeDoor { get; set; }
    [Inject]
    public FrogItem FrogItem { get; set; }
    [Inject]
    public InventorySlotManager SlotManager { get; set; }
    [Inject]
    public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }
    
    [Inject]
    public IAchievementManager AchievementManager { get; set; }

    #region FrogSpawner

    private FrogSpawner _frogSpawner;
    private FrogSpawner TheFrogSpawner
    {
        get
        {
            if (_frogSpawner == null)
            {
                _frogSpawner = Finder.FindId<FrogSpawner>();
            }
            return _frogSpawner;
        }
    }
    #endregion 

    /// <summary>
    /// DrowsinessCalc stays null until the factory's Make assigns it, so nothing is pushed before
    /// then; while no spawner is found, the lookup repeats on every update.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        if(DrowsinessCalc != null)
        {
            DrowsinessCalc.Update();
            if(TheFrogSpawner != null)
            {
                TheFrogSpawner.SetFrogDrowsiness(DrowsinessCalc.Drowsiness);
            }            
        }                
    }

    public bool AreFrogsSleeping()
    {
        return TheFrogSpawner.AreFrogsSleeping;
    }

    /// <summary>
    /// Leaves the machine without its item and mouse colliders until TakeFrog restores them; only
    /// this path dispatches the cancel key-up signal.
    /// </summary>
    public void CatchFrog()
    {
        PrizeDoor.CatchFrog();
        ItemCollider.enabled = false;
        MouseCollider.enabled = false;
        TheClawMachineSignals.Cancel.OnUp.Dispatch();
        ItemCollectorSignals.RemoveDisabledItems.Dispatch();
    }

    public void TakeFrog()
    {
        PrizeDoor.TakeFrog();
        ItemCollider.enabled = true;
        MouseCollider.enabled = true;
        ItemCollectorSignals.RemoveDisabledItems.Dispatch();
    }

    public void InteractNoCoins()
    {
        new ItemTasks(this).ClearJob()
            .InteractTaskWithDialogue(
                animatorLauncher,
                Dialogue,
                true)
            .StartJob();
    }
    /// <summary>
    /// Returns the player to the standard state before the id's frog interaction sequence plays.
    /// </summary>
    public void InteractWithFrog()
    {
        new ItemTasks(this).ClearJob()
        .ActionTask(
            () =>
            {
                thePlayer.theTestPlayer.ReturnToStandard();
                ((ClawMachineItemId)TheId).InteractWithFrog.Play();
            },
            false)
        .StartJob();
    }
}
