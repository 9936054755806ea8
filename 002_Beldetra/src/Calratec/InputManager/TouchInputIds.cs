namespace Calratec.InputManager
{
	/// <summary>
	/// Touch gestures and the game input ids they stand for.
	/// </summary>
	public class TouchInputIds
	{
		public static readonly TouchInputIds Tap = new TouchInputIds(0);

		public TouchInputIds(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }
	}
}
