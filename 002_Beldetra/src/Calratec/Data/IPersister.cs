/*
 * Persistence component that holds an ISaver plus two copies of T: the persisted one and a
 * disputed one.
 */
using Calratec.Data;
using strange.extensions.signal.api;

namespace Calratec.Data
{
    public interface IPersister<T> : IPersistenceComponent<T> where T : class
    {
        ISaver<T> Saver { get; set; }
        T PersistedObj { get; set; }
        T DisputedObj { get; set; }
    }
}
