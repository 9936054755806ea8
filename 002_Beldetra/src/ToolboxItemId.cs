/*
 * Registers the toolbox as a standard metal item and arms the player's toolbox animation events
 * when it is made. Interacting in state Normal plays the animator launcher and then marks the
 * toolbox Open; every later interaction only plays dialogue. Loading an Open save jumps the
 * animator straight to the opened state.
 */
using UnityEngine;
using Beldetra.Loader;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(typeof(ToolboxItem), typeof(ToolboxFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ToolboxItem), typeof(ToolboxFactory), false)]
public class ToolboxItemId : GenericItemId<ToolboxItem>
{
	public enum SpecialStates
	{
		Normal,
		Open,
	}
}

public class ToolboxFactory : IItemFactory
{
	private readonly ToolboxItem _item;
	public ToolboxFactory(ToolboxItem item)
	{
		_item = item;
	}
	
	public IBeldetraItem Item{ get { return _item; } }
	public void Make()
	{
		new ItemFactory (_item).MakeStandardItem ();
		_item.TriggerName = "Toolbox";
		_item.DisplayName = "Toolbox".ToUpper();		
		_item.TheUseToolboxAE.Init ();
		_item.IsMetal = true;
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{
	
	}
}

public class ToolboxItem : InteractiveItem
{
	[Inject] public UseToolboxAE TheUseToolboxAE{ get; set; }
	public ToolboxItem()
	{
		OnInteraction = delegate() 
		{
			// Open is set by a later ActionTask in the same job, so it is applied only after the
			// interact task.
			if (SpecialState == (int)ToolboxItemId.SpecialStates.Normal)
			{
				new ItemTasks (this).ClearJob ()
					.InteractTask (animatorLauncher, true)
					.ActionTask(delegate () { SpecialState = (int)ToolboxItemId.SpecialStates.Open; }, false)
					.StartJob ();
			}
			else
			{
				dialoguePlayInteract ();
			}
		};
	}
	public override void SetFromSpecialSave(int saveItemState)
	{
		SpecialState = saveItemState;
		if (saveItemState == (int) ToolboxItemId.SpecialStates.Open)
		{
			GetAnimator ().Play ("opened");
		}
	}
}
