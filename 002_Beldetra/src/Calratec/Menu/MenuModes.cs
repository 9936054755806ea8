namespace Calratec.Menu
{
	/// <summary>
	/// State ids of the title screen's input contexts.
	/// </summary>
	public enum MenuModes
	{
		MenuInput
	}
}
