/*
 * Wraps one asset bundle name and forwards load and unload requests for it to AssetBundleManager,
 * while tracking an IsLoaded flag.
 */
using UnityEngine;
using AssetBundles;

namespace Beldetra.SceneLoader.AssetBundles
{
	public class CalratecBundleDependency
	{
		public string Name;
		
		public CalratecBundleDependency(string bundleName)
		{
			Name = bundleName;
		}

		public bool IsLoaded { get; protected set; }
		
		public AssetBundleLoadOperation LoadDependency()
		{
			// Set as soon as the load is requested, not when it finishes.
			IsLoaded = true;

			return AssetBundleManager.LoadAssetBundleAsyc(Name);
		}
		
		public void UnloadDependency()
		{
			IsLoaded = false;

			AssetBundleManager.UnloadAssetBundle(Name);
		}
	}
}
