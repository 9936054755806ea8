// Stands in for Standard Assets' UnityStandardAssets.CinematicEffects.ScreenSpaceReflection: the screen space reflections effect (nothing renders here).
using UnityEngine;

namespace UnityStandardAssets.CinematicEffects
{
	public class ScreenSpaceReflection : MonoBehaviour
	{
	}
}
