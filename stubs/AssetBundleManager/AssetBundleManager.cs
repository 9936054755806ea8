// Stands in for the AssetBundleManager sample's AssetBundleManager: the game ships no asset bundles here, so every load completes at once with no error and the scenes load by name.
using System.Collections.Generic;

namespace AssetBundles
{
	public class AssetBundleManager
	{
		static readonly HashSet<string> loadedBundles = new HashSet<string>();

		public static string BaseDownloadingURL { get; set; }

		public static void SetSourceAssetBundleURL(string absolutePath)
		{
			BaseDownloadingURL = absolutePath;
		}

		public static AssetBundleLoadManifestOperation Initialize()
		{
			return new AssetBundleLoadManifestOperation();
		}

		// Records the bundle as loaded; the game then loads the scene itself.
		public static AssetBundleLoadOperation LoadAssetBundleAsyc(string assetBundleName)
		{
			loadedBundles.Add(assetBundleName);
			return new AssetBundleLoadDoneOperation();
		}

		public static void UnloadAssetBundle(string assetBundleName)
		{
			loadedBundles.Remove(assetBundleName);
		}

		public static bool IsAssetBundleLoaded(string assetBundleName)
		{
			return loadedBundles.Contains(assetBundleName);
		}
	}
}
