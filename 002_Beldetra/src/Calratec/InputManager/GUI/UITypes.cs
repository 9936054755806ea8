namespace Calratec.InputManager.GUI
{
	/// <summary>
	/// Names of the UI values bound in the context.
	/// </summary>
	public enum UITypes
	{
		FadeTime
	}
}
