/*
 * Persistence component that also exposes the object of type T it handles.
 */
using Calratec.Data;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;

namespace Calratec.Data
{
    public interface ISaver<T> : IPersistenceComponent<T> where T : class
    {
        T TheObject { get; set; }
    }
}
