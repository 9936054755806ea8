using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps the engine's Transform so logic that moves or reads objects can run against a mock.
	/// </summary>
	public interface IUnityTransform
	{
		Transform TheTransform { get; set; }
		Vector3 position { get; set; }
		Vector3 eulerAngles { get; set; }
		Vector3 forward { get; set; }
		Quaternion rotation { get; set; }
		Vector3 TransformDirection(Vector3 direction);
	}
}
