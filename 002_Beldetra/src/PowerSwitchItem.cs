/// <summary>
/// Power switch that replaces the inherited OnInteraction, so ItemAction runs with the dialogue
/// task instead of animatorLauncher.
/// </summary>
public class PowerSwitchItem : InteractiveItem
{
    public PowerSwitchItem()
    {
        OnInteraction = () =>
        {
            new ItemTasks(this)
                .ClearJob()
                .InteractTaskWithDialogue(ItemAction, Dialogue, true)
                .StartJob();
        };
    }

    [Inject]
    public GameSaveStateHandler TheHandler { get; set; }

    public override void SetFromSpecialSave(int saveItemState)
    {
    }

    public void ItemAction()
    {

        // While ResetPower is active, the save snapshot is locked, the trigger fires and the id's
        // PowerSwitchAE is started; otherwise empty trigger names are fired.
        if (StoryManager.isStateActive(Beldetra.Story.StoryStates.ResetPower))
        {
            TheHandler.LockSnap ();
            FireFullAnimatorTriggerAction(TriggerName, TriggerName);

            // TheId must be a PowerSwitchItemId, or this cast throws.
            var ae = ((PowerSwitchItemId)TheId).ThePowerSwitchAE;
			ae.Init ();
			ae.PowerSwitch = this;
        }
        else
        {
            FireFullAnimatorTriggerAction(string.Empty, string.Empty);
        }
    }
}
