/*
 * Contract for a component that casts input rays on request.
 */
namespace Calratec.InputManager
{
    public interface IInputRaycaster
    {
        void DoRaycast();
    }
}
