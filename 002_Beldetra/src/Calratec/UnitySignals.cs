/*
 * Abstract base holding three parameterless signals named after Unity's Update, LateUpdate and
 * application-quit callbacks.
 */
using strange.extensions.signal.impl;

namespace Calratec
{
    public abstract class UnitySignals
    {
        public Signal LateUpdate = new Signal();
        public Signal Update = new Signal();
        public Signal OnApplicationQuit = new Signal();
    }
}
