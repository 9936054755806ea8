/*
 * Walks the player to the record player if it has a destination, then uses the record on it. When
 * the use animation ends, the record is marked as being on the record player.
 */
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;

public class UseItemOnRecordPlayerUtil
{
    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    [Inject]
    public GenericUseItemAE TheGenericUseItemAE { get; set; }

    private Record _item;
    private StandardItem _usedOnItem;

    /// <summary>
    /// Must run before StartJob; usedOnItem is expected to be a StandardItem.
    /// </summary>
    public void Setup(IBeldetraItem usedOnItem, Record item)
    {
        _usedOnItem = usedOnItem as StandardItem;
        _item = item;
    }

    public void StartJob()
    {
        initJob();
    }

    void initJob()
    {
        _item.TheJobManager.ClearJob();

        if (_usedOnItem.ItemDestination != null)
        {
            _item.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(_usedOnItem.ItemDestination);
        }

        _item.TheJobManager += () =>
        {
            UseOnItem ();
        };

        _item.TheJobManager.StartJob ();
    }

    public void UseOnItem()
    {
        var itemJobs = new ItemJobs(_item);
        itemJobs.UseOnItem(_item, _usedOnItem, "Use");
        TheGenericUseItemAE.Init ();
        // The end action is replaced after Init, so UseEnd and then SetOnRecordPlayer run when the
        // AE invokes UseEndAction.
        TheGenericUseItemAE.UseEndAction = () =>
        {
            TheGenericUseItemAE.UseEnd();
            _item.SetOnRecordPlayer();
        };
    }
}
