// Stands in for the AssetBundleManager sample's AssetBundleLoadManifestOperation: the load of the bundle manifest; there is none here, so it is done at once.
namespace AssetBundles
{
	public class AssetBundleLoadManifestOperation : AssetBundleLoadDoneOperation
	{
	}
}
