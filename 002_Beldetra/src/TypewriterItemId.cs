/*
 * Makes the typewriter the place where the game is saved. Interacting plays its dialogue, pauses
 * the game, opens the save menu and returns the player to standard. Two flags track that pause,
 * and on unpause the typewriter achievement is written only if a save happened after the
 * typewriter was used. The id forwards Unity's OnDestroy to the item so that its signal listeners
 * are removed.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using UnityEngine;
using Beldetra;

[ItemFactoryLinkUp(typeof(TypewriterItem), typeof(TypewriterFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(TypewriterItem), typeof(TypewriterFactory), false)]
public class TypewriterItemId : GenericItemId<TypewriterItem> 
{
    protected override void OnDestroy ()
    {
        base.OnDestroy ();
        GenericItem.OnDestroy ();
    }
}
public class TypewriterFactory : IItemFactory
{
	private readonly TypewriterItem _item;
	
	public TypewriterFactory(TypewriterItem item)
	{
		_item = item;
	}

	
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		_item.TriggerName = string.Empty;
		_item.DisplayName = "Typewriter".ToUpper();
		_item.IsMetal = true;
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{

	}
}

public class TypewriterItem : InteractiveItem
{
    [Inject] public Calratec.Scripts.PauseGame PauseSignal { get; set; }
    [Inject] public Calratec.Scripts.UnpauseGame UnpauseSignal { get; set; }
	[Inject] public SaveMenuSignals TheSaveMenuSignals{ get; set; }
	[Inject] public Calratec.GameSignals GameSignals { get; set; }
	[Inject] public Beldetra.Achievements.IAchievementManager AchievementManager { get; set; }

	/// <summary>
	/// Both start false and are cleared on every unpause, so each pause is judged on its own.
	/// </summary>
	bool _typewriterUsed, _gameSaved;

	public TypewriterItem()
	{
		OnInteraction = delegate() 
		{
			new ItemTasks (this).ClearJob ()
				.InteractTask (InteractAction, true)
				.StartJob ();
		};
	}

	[PostConstruct]
	public void OnConstruct ()
	{
		GameSignals.GameSaved.AddListener (OnGameSaved);
		UnpauseSignal.AddListener (OnReturnToGame);
	}

	public void OnDestroy ()
	{
		GameSignals.GameSaved.RemoveListener (OnGameSaved);
		UnpauseSignal.RemoveListener (OnReturnToGame);
	}

	void InteractAction ()
	{
		if (Dialogue != null)
			Dialogue.PlayInteract ();

		_typewriterUsed = true;

		PauseSignal.Dispatch ();
		TheSaveMenuSignals.ShowSaveGameMenu.Dispatch ();
		ThePlayerSignals.ReturnToStandard.Dispatch ();
	}

	private void OnGameSaved()
	{
		_gameSaved = true;
	}

	private void OnReturnToGame()
	{
		// Example: using the typewriter, saving and then closing the menu leaves both flags true,
		// so the achievement is written. Closing without saving leaves _gameSaved false, so
		// nothing is written, and a save made without the typewriter leaves _typewriterUsed false.
		if (_typewriterUsed && _gameSaved)
		{
			// Write trophy achievement
			AchievementManager.SaveTypewriter ();
		}

		_typewriterUsed = false;
		_gameSaved = false;
	}
}
