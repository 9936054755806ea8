/*
 * Tracks a floppy disk's lock, drive position, ejection and drivers as bit flags in the inherited
 * SpecialState, and applies each change to the scene through the lock tab, a sound, the computer's
 * drive utility or the item name. SetFromSpecialSave replays a saved value through the same
 * methods with sound off, so loading and playing take one path.
 */
using Calratec.Extensions;
using Beldetra.Achievements;
using Beldetra.Common;

public class FloppyDisk : GrabbableItem
{   
    private FloppyUsedOnComputerUtility _floppyUsedOnComputerUtility { get { return ((FloppyDiskItemId)TheId).TheFloppyUsedOnComputerUtility; } }
    private SFXView LockUnlockSFX { get { return ((FloppyDiskItemId)TheId).LockUnlockSFX; } }
    /// <summary>
    /// Cached by the lockId getter on first use, so the scene search runs again only while it
    /// returns null.
    /// </summary>
    private FloppyLockId _lockId;
    private FloppyLockId lockId
    {
        get { if (_lockId == null)
            _lockId = Finder.FindId<FloppyLockId>();
            return _lockId;
        }
    }

    [Inject]
    public IAchievementManager AchievementManager { get; set; }

    public override void SetFromSpecialSave(int saveItemState)
    {
        base.SpecialState = saveItemState;

        // The full saved value is assigned first, so loading a locked disk that also has
        // HasDrivers reports LockDriver to the achievement manager.
        if (isLocked())
            Lock(false);
        else
            Unlock(false);

        // Eject is replayed only when the disk is out of the drive and still flagged Ejected;
        // OnItemAquired clears Ejected, so a disk picked up after ejection is not ejected again.
        if (!isInDrive() && isEjected())
            Eject();

        if (hasDrivers())
            InstallDrivers();
    }

    public bool isLocked()
    {
        // Locked means the Unlocked flag is absent, so a SpecialState of 0 reads as locked, in the
        // drive, not ejected and without drivers.
        return !((FloppyDiskItemId.SpecialStates)SpecialState).HasFlag(FloppyDiskItemId.SpecialStates.Unlocked);
    }

    public bool isInDrive()
    {
        return !((FloppyDiskItemId.SpecialStates)SpecialState).HasFlag(FloppyDiskItemId.SpecialStates.OutsideDrive);
    }

    public bool isEjected()
    {
        return ((FloppyDiskItemId.SpecialStates)SpecialState).HasFlag(FloppyDiskItemId.SpecialStates.Ejected);
    }

    public bool hasDrivers()
    {
        return ((FloppyDiskItemId.SpecialStates)SpecialState).HasFlag(FloppyDiskItemId.SpecialStates.HasDrivers);
    }

    public void Lock(bool withSFX = true)
    {
        SpecialState &= ~(int)FloppyDiskItemId.SpecialStates.Unlocked;

        lockId.Lock();
        if (withSFX)
            LockUnlockSFX.Play();

        if(hasDrivers())
            AchievementManager.LockDriver();
    }

    public void Unlock(bool withSFX = true)
    {
        SpecialState |= (int)FloppyDiskItemId.SpecialStates.Unlocked;

        lockId.Unlock();
        if (withSFX)            
            LockUnlockSFX.Play();
    }

    public void Eject()
    {
        _floppyUsedOnComputerUtility.Eject();
        SpecialState |= (int)FloppyDiskItemId.SpecialStates.OutsideDrive;
        SpecialState |= (int)FloppyDiskItemId.SpecialStates.Ejected;
    }

    public void Insert()
    {
        _floppyUsedOnComputerUtility.Insert();
        SpecialState &= ~(int)FloppyDiskItemId.SpecialStates.OutsideDrive;
    }

    public void InstallDrivers()
    {
        DisplayName = "Drivers".ToUpper();
        SpecialState |= (int)FloppyDiskItemId.SpecialStates.HasDrivers;
    }

    public override void OnItemAquired()
    {
        base.OnItemAquired();

        SpecialState &= ~(int)FloppyDiskItemId.SpecialStates.Ejected;
    }
}
