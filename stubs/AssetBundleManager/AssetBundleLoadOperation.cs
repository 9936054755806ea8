// Stands in for the AssetBundleManager sample's AssetBundleLoadOperation: a load a coroutine can wait on; it is done once IsDone says so.
using System.Collections;

namespace AssetBundles
{
	public abstract class AssetBundleLoadOperation : IEnumerator
	{
		public object Current
		{
			get { return null; }
		}

		public bool MoveNext()
		{
			return !IsDone();
		}

		public void Reset()
		{
		}

		public abstract bool Update();

		public abstract bool IsDone();
	}

	// No bundle exists here: the load is done at once, with no error.
	public class AssetBundleLoadDoneOperation : AssetBundleLoadOperation
	{
		public override bool Update()
		{
			return false;
		}

		public override bool IsDone()
		{
			return true;
		}
	}
}
