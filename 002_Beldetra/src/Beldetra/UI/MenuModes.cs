namespace Beldetra.UI
{
	/// <summary>
	/// State ids of the title menu input contexts.
	/// </summary>
	public enum MenuModes
	{
		MenuInput
	}
}
