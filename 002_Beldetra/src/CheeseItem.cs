/*
 * Makes the fridge cheese, which hands out a cheese slice. The id forwards OnEnable so that the
 * slice on the block is shown only while the player has no cheese. The standard factory builds the
 * grab item. The InsideImperialise factory also puts it in the Fridge group and runs its
 * examination when the fridge-open state exits. Interacting without cheese runs ItemAction, which
 * fires the grab trigger and arms CheeseTakeAE with the slice and this item.
 */
using Calratec.Dialog;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Inventory;
using Beldetra.Player.UseEvent;
using Beldetra.Story;
using System;
using UnityEngine;

[ItemFactoryLinkUp(typeof(CheeseItem), typeof(CheeseItemStandardFactory), true)]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(CheeseItem), typeof(CheeseItemInsideImperialiseFactory), true)]
public class CheeseItemId : GenericGrabItemId<CheeseItem>
{
    public Transform CheeseSliceRender;
    public ItemClickableView MouseCol;
    private void OnEnable()
    {
        // GenericItem can still be null when the object is enabled before the factory has linked
        // the item.
        if(GenericItem != null)
        {
            GenericItem.OnEnable();
        }
    }
}

public class CheeseItemStandardFactory : IItemFactory
{
    protected readonly CheeseItem _item;
    private SignalHandler theSignalHandler;
    public CheeseItemStandardFactory(CheeseItem item)
    {
        _item = item;
    }
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    public virtual void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        (_item.TheId as CheeseItemId).MouseCol.Item = _item;
        _item.ItemType = ItemTypes.Grabbable;
        _item.TriggerName = "Grab";
        _item.DisplayName = "Cheese".ToUpper();
        _item.OnEnable();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
public class CheeseItemInsideImperialiseFactory : CheeseItemStandardFactory
{
    private SignalHandler _signalHandler;
    public CheeseItemInsideImperialiseFactory(CheeseItem item) : base(item)
    {
    }

    public override void Make()
    {
        base.Make();
        _item.TheItemGroup = ItemGroup.Fridge;
        _signalHandler = new SignalHandler();
        // The handler is kept in a factory field, so the hookup stays registered after Make
        // returns.
        _signalHandler.AddActionToSignal(()=>_item.OnExamination(), _item.PlayerAnimatorSignals.OpenFridge_FridgeOpen.OnExit);
    }
}
public class CheeseItem : GrabbableItem
{
    [Inject]
    public EnglishAnimatorSignals PlayerAnimatorSignals { get; set; }
    private CheeseSliceItem _cheeseSlice;

    [Inject]
    public CheeseTakeAE TheCheeseTakeAE { get; set; }
    [Inject]
    public InventorySlotManager SlotManager { get; set; }
    [Inject]
    public FrogItem Frog { get; set; }

    public CheeseItem()
    {
        OnInteraction = () =>
        {
            // With no slice in the inventory and no changed frog, the player takes a slice.
            // Otherwise the default interaction runs.
            if(!HasCheese())
            {
                new ItemJobs(this).InteractJob(ItemAction, false);
            }
            else
            {
                DefaultInteract();
            }
        };
    }
    public Transform CheeseSliceRender => (TheId as CheeseItemId).CheeseSliceRender;
    public void OnEnable()
    {
        // The slice on the block is hidden while the player already holds cheese, either directly
        // or through a changed frog.
        CheeseSliceRender.gameObject.SetActive(!HasCheese());
    }

    public void OnPickupSlice()
    {
        CheeseSlice.MakeNormal();
        CheeseSliceRender.gameObject.SetActive(false);
    }

    bool HasCheese()
    {
        // True when the slice is in the inventory, or when the frog is in the inventory and no
        // longer normal, which is how it holds the cheese after combining.
        return SlotManager.HasItem(CheeseSlice)
             ||(SlotManager.HasItem(Frog) && !Frog.IsNormal())
            ;
    }

    private CheeseSliceItem CheeseSlice
    {
        get
        {
            // Looked up once on first use and then cached.
            if (_cheeseSlice == null)
            {
                _cheeseSlice = Finder.FindId<CheeseSliceItemId>().GenericItem;
            }
            return _cheeseSlice;
        }
    }

    public void ItemAction()
    {
        FireFullAnimatorTriggerAction(TriggerName, TriggerName);
        // Init runs before the fields are set. CheeseTakeAE reads them only when its events fire.
        TheCheeseTakeAE.Init();
        TheCheeseTakeAE.GrabItemMono = CheeseSlice;
        TheCheeseTakeAE.Cheese = this;
        TheId.FindMe<TakeCheeseDialogue>().Play();
    }
}
