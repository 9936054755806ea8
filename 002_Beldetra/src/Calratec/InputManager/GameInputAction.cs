namespace Calratec.InputManager
{
	/// <summary>
	/// Game input ids of the input test scenes; Move is a stick.
	/// </summary>
	public static class GameInputAction
	{
		public const int Select = 0;
		public const int Inventory = 2;
		public const int Pause = 6;
		public const int Move = 0;
	}
}
