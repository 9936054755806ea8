/*
 * Looks up the pause menu element for a wrapped Unity raycast hit.
 */
namespace Beldetra.PauseMenu
{
    using UnityWrappers;

    public interface IPauseMenuSeam
    {
        IPauseMenuElementMono GetPauseMenuElementMono(IUnityRaycastHit raycastHit);
    }
}
