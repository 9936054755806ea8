// Stands in for InControl's KeyCodeButton: a mapping source made of keyboard keys; it keeps the keys it is given.
using UnityEngine;

namespace InControl
{
	public class KeyCodeButton : InputControlSource
	{
		public KeyCodeButton(params KeyCode[] keyCodeList)
		{
			KeyCodes = keyCodeList;
		}

		public KeyCode[] KeyCodes { get; private set; }
	}
}
