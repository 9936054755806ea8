/*
 * Declares a distinct UnitySignals type that adds no members of its own.
 */
namespace Calratec
{
    public class PauseableSignals : UnitySignals
    {
    }
}
