/*
 * Registers the gravity switch as a metal interactive item with an empty trigger name and the
 * display name "GRAVITY SIMULATOR". Looking at it runs the base look behaviour and then reports
 * ExamineGravitySwitch to the injected achievement manager.
 */
using System;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.Achievements;

[ItemFactoryLinkUp(typeof(GravitySwitch), typeof(GravSwitchFactory))]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(GravitySwitch), typeof(GravSwitchFactory))]
public class GravSwitchItemId : GenericItemId<GravitySwitch>
{
}

public class GravSwitchFactory : IItemFactory
{
    private readonly GravitySwitch _item;

    public GravSwitchFactory(GravitySwitch item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Gravity Simulator".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
        
    }

    public void MakePostLoad()
    {

    }
}

public class GravitySwitch : InteractiveItem
{

    [Inject]
    public IAchievementManager AchievementManager { get; set; }

    public override void OnLook()
    {
        base.OnLook();

        // This runs on every look, so the achievement manager receives another
        // ExamineGravitySwitch call each time the player looks again.
        AchievementManager.ExamineGravitySwitch();
    }
}
