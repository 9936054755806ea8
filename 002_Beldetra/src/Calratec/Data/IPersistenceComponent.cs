/*
 * Saves, loads and deletes an object of type T, either directly or through async calls. Status and
 * the OnOperationComplete and OnCreateNew signals report progress to callers.
 */
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
namespace Calratec.Data
{
    public interface IPersistenceComponent<T> where T : class
    {
		void Save(T theObject);
		T Load();
		void Delete();
		void Update();
		void AsyncSave(T obj);
		void AsyncLoad();
		PersistenceStatus Status { get; set; }
		string Pref { get; set; }
		Signal OnOperationComplete { get; set; }
		Signal OnCreateNew { get; set; }
    }
}
