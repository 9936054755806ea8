/*
 * Groups the bundle dependencies that one level needs; BeldetraBundleManager reads and compares
 * Dependencies directly.
 */
using System.Collections.Generic;
using Calratec.InputManager;

namespace Beldetra.SceneLoader.AssetBundles
{
	public class CalratecSceneBundle
	{
		private readonly List<CalratecBundleDependency> _dependencies = new List<CalratecBundleDependency>();
		/// <summary>
		/// Returns the live list, so changes made through it alter this bundle's dependencies;
		/// duplicates are not filtered.
		/// </summary>
		public List<CalratecBundleDependency> Dependencies { get { return _dependencies; } }

		public void AddDependency(CalratecBundleDependency dependency)
		{
			Dependencies.Add( dependency );
		}

		public void RemoveDependency(CalratecBundleDependency dependency)
		{
			Dependencies.Remove( dependency );
		}
		
		public System.Collections.IEnumerator LoadBundle()
		{
			foreach (var dependency in Dependencies)
			{
				// Relies on IsLoaded, which LoadDependency sets as soon as a load is requested.
				if ( !dependency.IsLoaded )
				{
					yield return dependency.LoadDependency();
				}
			}
		}
	}
}
