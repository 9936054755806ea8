// Stands in for the engine's UnityEngine.ISerializationCallbackReceiver: the stand-in serializes nothing,
// so it never calls these.
namespace UnityEngine
{
	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();

		void OnAfterDeserialize();
	}
}
