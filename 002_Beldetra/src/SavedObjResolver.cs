/*
 * Hands a save object to a persister: Resolve keeps both and sets the object as the persister's
 * PersistedObj.
 */
using UnityEngine;
using System.Xml.Serialization;
using Calratec;
using Calratec.Data;

public class SavedObjResolver<T> where T : class {
	IPersister<T> _persister;
	T _saveObj;

	internal void Resolve(IPersister<T> persister, T saveObj) {
		_persister = persister;
		_saveObj = saveObj;

		resolveStandard();
	}

	void resolvePs4() {
		_persister.DisputedObj = _saveObj;
	}

	void resolveStandard() {
		_persister.PersistedObj = _saveObj;
	}
}
