namespace Calratec
{
	/// <summary>
	/// Game input ids of the mouse buttons, after the PC-only inputs.
	/// </summary>
	public static class MouseButtons
	{
		public const int Left = 10;
		public const int Right = 11;
		public const int Middle = 12;
	}
}
