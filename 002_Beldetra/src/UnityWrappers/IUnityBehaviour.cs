namespace UnityWrappers
{
	/// <summary>
	/// The Behaviour part of the component wrappers: whether the wrapped component is enabled.
	/// </summary>
	public interface IUnityBehaviour
	{
		bool enabled { get; set; }
	}
}
