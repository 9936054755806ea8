// Stands in for the engine's UnityEngine.KeyCode: the keyboard keys (only those the game's InControl profile names yet), with the engine's values.
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Return = 13,
		Space = 32,
		A = 97,
		D = 100,
		E = 101,
		Q = 113,
		R = 114,
		S = 115,
		W = 119,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		RightControl = 305,
		LeftControl = 306
	}
}
