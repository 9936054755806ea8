/*
 * A menu button that dispatches SetMenuToLoad before the base submit runs, so the save menu is
 * switched to load mode first.
 */
using Calratec;
using Calratec.Menu;

public class LoadGame : GoToMenuButton
{
	[Inject]
	public SaveMenuSignals TheSaveMenuSignals { get; set; }

	public LoadGame() : base()
	{
	}

	public override void Submit()
	{
		TheSaveMenuSignals.SetMenuToLoad.Dispatch();
		base.Submit();
	}
}
