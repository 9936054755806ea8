using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps Input behind IUnityInput.
	/// </summary>
	public class UnityInput : IUnityInput
	{
		private Input _theInput;

		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying Input.
		private UnityInput (Input theInput)
		{
			TheInput = theInput;
		}

		public Input TheInput {
			get {
				return _theInput;
			}
			set {
				_theInput = value;
			}
		}

		// Factory method creates instance of this wrapper. Pass null to get a null IUnityInput.
		public static IUnityInput CreateInstance(Input theInput)
		{
			return (object.Equals(theInput, null))? null : new UnityInput(theInput);
		}
	}
}
