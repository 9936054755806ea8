/*
 * Id component for the floppy disk. It is linked to FloppyDisk and FloppyDiskFactory both for the
 * InsideImperialise level and without a level. It holds the Gertea dialogue owner, the lock and
 * unlock sound, and injected helpers for use on Aled and on the computer.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Player;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;

namespace Assets.Scripts.Items
{

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(FloppyDisk), typeof(FloppyDiskFactory), false)]
[ItemFactoryLinkUp(typeof(FloppyDisk), typeof(FloppyDiskFactory), false)]
public class FloppyDiskItemId : GenericGrabItemId<FloppyDisk>
{	
    public DTOwner UseOnGertea;
    public SFXView LockUnlockSFX;

    [Inject]
    public FloppyDiskUsedOnAled TheFloppyDiskUsedOnAled { get; set; }

    [Inject]
    public FloppyDiskUsedOnComputerJobMaker TheFloppyDiskUsedOnComputerJobMaker { get; set; }

    [Inject]
    public FloppyUsedOnComputerUtility TheFloppyUsedOnComputerUtility { get; set; }

    /// <summary>
    /// Each value is a distinct power of two, so states combine: Unlocked plus HasDrivers is 9.
    /// </summary>
    [System.Flags]
    public enum SpecialStates
    {
        Unlocked = 1, 
        OutsideDrive = 2,
        Ejected = 4,
        HasDrivers = 8,
    }
}
}
