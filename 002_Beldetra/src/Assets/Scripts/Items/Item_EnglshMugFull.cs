/*
 * Sets up the full mug of English's tea as a grab item, registering its use-on rules for Aled and
 * Gertea inside Make. On Aled, it initialises the spit-finish handler and sets a special action
 * that resets and sets Aled's hand-cup parameters, then plays EnglishMugFullOnAled. On Gertea, it
 * sets a special action that plays MugFullOnGertea and starts a job that runs the in-position use.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Dialogue;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Loader;

namespace Assets.Scripts.Items
{

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(EnglishMugFull), typeof(EnglishMugFullFactory), false)]
[ItemFactoryLinkUp(typeof(EnglishMugFull), typeof(EnglishMugFullFactory), false)]
public class EnglishMugFullItemId : GenericGrabItemId<EnglishMugFull>
{
    [Inject]
    public AledSpitFinishAE TheAledSpitFinishAE { get; set; }

    [Inject]
    public MugTaskGenerator TheMugTaskGenerator { get; set; }
}

public class EnglishMugFullFactory : IItemFactory
{
    private readonly EnglishMugFull _item;

    public EnglishMugFullFactory(EnglishMugFull item)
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

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.TriggerName = "Grab";
        _item.DisplayName = "ENGLISH'S TEA".ToUpper();

        // The current active pivot becomes the next pivot, and the child named "EnglishPickUp"
        // becomes the default pivot.
        _item.NextPivot = _item.PivotArea.TheActivePivot;
        _item.ItemDefaultPivot = _item.TheId.FindMe<UnityEngine.Transform>("EnglishPickUp");

        _item.UsedOn.AddItem<AledItem>(x =>
            {
                var utility = _item.TheUseableItem;
                var aledParams = new AledAnimatorParams();
                aledParams.TheAnimator = Finder.FindId<AledItemId>().GenericItem.GetAnimator();
                // The parameters target Aled's animator with EnglishMug set, so the hand-cup calls
                // act on that cup.
                aledParams.EnglishMug = true;

                ((EnglishMugFullItemId)_item.TheId).TheAledSpitFinishAE.Init();
                // ResetHandCup runs before SetHandCup, then the dialogue plays.
                utility.SpecialStandardActions = new List<Action> { () => { aledParams.ResetHandCup(); aledParams.SetHandCup(); Finder.FindMe<EnglishMugFullOnAled>().Play(); }};
            });


        _item.UsedOn.AddItem<GerteaItem>(x =>  
            {
                var utility = _item.TheUseableItem;
                utility.SpecialStandardActions = new List<Action> { () => Finder.FindMe<MugFullOnGertea>().Play() };

                utility.PlayerTriggerName = string.Empty;
                // The job is cleared so that only the in-position use on Gertea is queued.
                utility.TheJobManager.ClearJob();
                utility.TheJobManager.AddToJob(() => utility.OnUseInPositionAction(_item, x));
                utility.TheJobManager.StartJob();
            });
    }	

    public void MakePostItems() { }

    public void MakePostLoad() { }
}

public class EnglishMugFull : GrabbableItem
{
    [Inject]
    public UseableItem TheUseableItem { get; set; }	
}
}
