// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.PostEffectsBase: nothing renders here, so every image effect reports itself unsupported and switches itself off when it checks.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class PostEffectsBase : MonoBehaviour
	{
		protected bool isSupported = true;

		protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
		{
			NotSupported();
			return null;
		}

		public virtual bool CheckResources()
		{
			return isSupported;
		}

		protected bool CheckSupport(bool needDepth)
		{
			NotSupported();
			return false;
		}

		protected void ReportAutoDisable()
		{
			Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform.");
		}

		protected void NotSupported()
		{
			enabled = false;
			isSupported = false;
		}
	}
}
