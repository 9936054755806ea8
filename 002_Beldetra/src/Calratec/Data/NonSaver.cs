/*
 * Stands in as a persistence component that stores nothing: Load gives null, LoadBytes an empty
 * array, and every save, delete and async call returns at once without raising a signal.
 */
using strange.extensions.signal.impl;
using JetBrains.Annotations;

namespace Calratec.Data
{
    public class NonSaver<T> : ISaver<T>, IPersistenceComponent<T> where T : class
    {
        public NonSaver() {}

        public T Load()
        {
            return null;
        }

        public void Save(string theString)
        { 

        }

        /// <summary>
        /// Nothing here assigns these properties, so Status and both signals stay null until a
        /// caller sets them.
        /// </summary>
        public T TheObject { get; set; }
        public Signal OnOperationComplete { get; set; }
        public Signal OnCreateNew { get; set; }
        public void Save(T obj)
        {   }

        public byte[] LoadBytes()
        {
            return new byte[] {};
        }

        public void Delete()
        {}

        public void Update()
        {
        }

        public void AsyncSave(T obj)
        {
        }

        public void AsyncLoad()
        {
        }

        public void ClearLogs()
        {   }

        public PersistenceStatus Status { get; set; }
        [CanBeNull]
        public string Pref { get; set; }
    }
}
