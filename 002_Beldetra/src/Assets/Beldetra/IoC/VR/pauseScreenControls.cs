namespace Assets.Beldetra.IoC.VR
{
	/// <summary>
	/// Pause screen controls, with the values of the game inputs they stand for; Navigate,
	/// SelectVisualThing and Shift are sticks.
	/// </summary>
	public enum pauseScreenControls
	{
		Select = 0,
		Cancel = 1,
		Inventory = 2,
		Examine = 3,
		LeftAux = 4,
		RightAux = 5,
		PreviousPane = 8,
		NextPane = 9,
		Navigate = 0,
		SelectVisualThing = 1,
		Shift = 2
	}
}
