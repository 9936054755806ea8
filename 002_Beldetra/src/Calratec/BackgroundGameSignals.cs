/*
 * Declares a distinct UnitySignals type that adds no members, inheriting the Update, LateUpdate
 * and OnApplicationQuit signals.
 */
namespace Calratec
{
    public class BackgroundGameSignals : UnitySignals
    {
    }
}
