namespace Assets.Beldetra.IoC.Game
{
	/// <summary>
	/// Given as a state's priority: Yes puts the state ahead of the other contexts, so it takes
	/// the input first.
	/// </summary>
	public enum InputConsumption
	{
		No,
		Yes
	}
}
