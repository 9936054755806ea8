/*
 * Registers CatLitterItem with its factory for the default setup and for the InsideImperialise
 * level. Make builds a standard item, clears its trigger name and gives it an upper-case display
 * name; the post-item and post-load steps do nothing.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(CatLitterItem), typeof(CatLitterItemFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(CatLitterItem), typeof(CatLitterItemFactory), false)]
public class CatLitterItemId : GenericItemId<CatLitterItem> {
}

public class CatLitterItemFactory : IItemFactory {
    private readonly CatLitterItem _item;

    public CatLitterItemFactory(CatLitterItem item) {
        _item = item;
    }

    public IBeldetraItem Item {
        get { return _item; }
    }

    public void Make() {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "CAT LITTER".ToUpper();
    }

    public void MakePostItems() {
        
    }

    public void MakePostLoad() {

    }
}
