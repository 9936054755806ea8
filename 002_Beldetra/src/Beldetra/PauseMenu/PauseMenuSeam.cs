/*
 * Returns the PauseMenuElementMono on the collider a raycast hit, as its interface, or null if the
 * cast fails.
 */
using UnityWrappers;

namespace Beldetra.PauseMenu
{
	public class PauseMenuSeam : IPauseMenuSeam
	{
        public IPauseMenuElementMono GetPauseMenuElementMono(IUnityRaycastHit raycastHit)
        {
            return raycastHit.collider.GetComponent(typeof(PauseMenuElementMono)) as IPauseMenuElementMono;
        }
	}
}
