/*
 * An empty MonoBehaviour with an explicit parameterless constructor and no behaviour of its own.
 */
using UnityEngine;

public class SteamScript : MonoBehaviour
{
	public SteamScript() { }
}
