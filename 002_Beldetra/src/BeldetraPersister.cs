/*
 * Wraps an injected ISaver for one object type. PersistedObj holds the loaded object, and save,
 * delete, update and async calls go straight to the saver. OnConstruct runs after injection: it
 * calls New, hands Pref to the saver, and subscribes ResolveSavedObj and New to the saver's
 * completion and create-new signals. Because of that subscription, an async load refreshes
 * PersistedObj when it ends. New is an empty virtual hook that subclasses can fill.
 */
using UnityEngine;
using Calratec.Data;
using Calratec.Extensions;
using strange.extensions.signal.impl;

public class BeldetraPersister
{
	public static bool ForcePlayerPrefs = false;
}

public class BeldetraPersister<T> : IPersister<T> where T : class
{
	private string _pref;

	[Construct]
	public BeldetraPersister ()
	{
		OnOperationComplete = new Signal ();
		OnCreateNew = new Signal ();
	}

	public BeldetraPersister (string playerPref)
	{
		Pref = playerPref;
		OnOperationComplete = new Signal ();
		OnCreateNew = new Signal ();
	}

	protected void ResolvePref (string prefSuffix)
	{
		// Joins the resolver's value and the suffix with one space; if the resolver returns "A"
		// and the suffix is "B", Pref becomes "A B".
		Pref = "{0} {1}".format (GameSavePrefResolver.resolvePersistPref (), prefSuffix);
	}

	[Inject]
	public SignalHandler TheSignalHandler { get; set; }

	[Inject]
	public ISaver<T> Saver { get; set; }

	public T PersistedObj { get; set; }

	public T DisputedObj { get; set; }

	[PostConstruct]
	public void OnConstruct ()
	{
		New ();
		// Pref may have been set before injection, when the setter could not forward it because
		// Saver was still null.
		Saver.Pref = Pref;
		TheSignalHandler.AddActionToSignal (ResolveSavedObj, Saver.OnOperationComplete);
		TheSignalHandler.AddActionToSignal (New, Saver.OnCreateNew);
	}

	public T Load ()
	{
		ResolveSavedObj ();
		return PersistedObj;
	}

	public void Save (T theObject)
	{
		Saver.Save (theObject);
	}

	public void Delete ()
	{
		Saver.Delete ();
	}

	public void Update ()
	{
		Saver.Update ();
	}

	public void SaveTheObj ()
	{
		Save (PersistedObj);
	}

	public void AsyncSave (T obj)
	{
		Saver.AsyncSave (obj);
	}

	public void AsyncLoad ()
	{
		New ();
		Saver.AsyncLoad ();
	}

	public virtual void New ()
	{
		
	}

	public void ClearLogs ()
	{

	}

	public PersistenceStatus Status {
		get {
			return Saver.Status;
		}
		set {
			Saver.Status = value;
		}
	}

	public string Pref {
		get {
			return _pref;
		}
		set {
			_pref = value;
			if (Saver != null) {
				Saver.Pref = _pref;
			}
		}
	}

	public Signal OnOperationComplete { get; set; }

	public Signal OnCreateNew { get; set; }

	public void ResolveSavedObj ()
	{
		PersistedObj = Saver.Load ();
		// With New empty here, a null result from the saver leaves PersistedObj null unless an
		// override assigns it.
		if (PersistedObj == null) {
			New ();
		}
	}
}
