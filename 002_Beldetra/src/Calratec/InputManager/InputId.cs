namespace Calratec.InputManager
{
	/// <summary>
	/// Game input ids by action.
	/// </summary>
	public static class InputId
	{
		public const int Cancel = 1;
		public const int LookAt = 2;
		public const int Defend = 3;
	}
}
