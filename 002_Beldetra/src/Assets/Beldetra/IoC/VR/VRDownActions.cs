namespace Assets.Beldetra.IoC.VR
{
	/// <summary>
	/// Buttons acting on press, with the values of the game inputs they stand for.
	/// </summary>
	public enum VRDownActions
	{
		Pause = 6
	}
}
