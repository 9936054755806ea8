namespace Calratec.InputManager
{
	/// <summary>
	/// Game stick ids by action.
	/// </summary>
	public enum TwoAxisIds
	{
		InspectObject = 2
	}
}
