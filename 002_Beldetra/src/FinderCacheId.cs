/*
 * Lets the Finder look up cached views and cameras by their type's full name. On Awake the
 * component registers itself as Finder.CacheId. Single views, view lists and camera lists live in
 * three separate dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Calratec;
using Beldetra.Common;
using strange.extensions.mediation.impl;
using strange.extensions.mediation;

public class FinderCacheId : MonoBehaviour {
    public FinderUniqueViewCache UniqueViewCache = new FinderUniqueViewCache();
    public FinderViewListCache ViewListCache = new FinderViewListCache();
	public FinderCameraListCache CameraListCache = new FinderCameraListCache();

	void Awake() {
		Beldetra.Common.Finder.CacheId = this;
	}

	public T FindInCache<T>() where T : View {
        return UniqueViewCache[typeof(T).FullName] as T;
    }

	/// <summary>
	/// Returns null when no view is cached under the type's full name.
	/// </summary>
	public object FindInCache(Type type) {
		View value;
		if (UniqueViewCache.TryGetValue(type.FullName, out value)) {
			return value;
		}

		return null;
	}

	/// <summary>
	/// The view list cache is checked before the camera cache, so a name present in both returns
	/// the views; null when neither has it.
	/// </summary>
	public object FindAllInCache(Type type) {
		ViewCollection valueList;
		if (ViewListCache.TryGetValue(type.FullName, out valueList)) {
			return valueList;
		}

		CameraCollection cameraValues;
		if (CameraListCache.TryGetValue(type.FullName, out cameraValues)) {
			return cameraValues;
		}

		return null;
	}
}

[Serializable]
public class FinderUniqueViewCache : DictionaryWrapper<string, View> {
}

[Serializable]
public class FinderViewListCache : DictionaryWrapper<string, ViewCollection> {
	
}

[Serializable]
public class ViewCollection {
	public List<View> _list = new List<View>();

	/// <summary>
	/// Keeps the given list itself, replacing the empty list from the initializer.
	/// </summary>
	public ViewCollection(List<View> list) {
		_list = list; 
	}
}

[Serializable]
public class FinderCameraListCache : DictionaryWrapper<string, CameraCollection> {
}

[Serializable]
public class CameraCollection {
	public List<Camera> _list = new List<Camera>();

	public CameraCollection(List<Camera> list) {
		_list = list;
	}
}
