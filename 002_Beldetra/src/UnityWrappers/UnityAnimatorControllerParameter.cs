/*
 * Wraps an engine AnimatorControllerParameter so that UnityAnimator.parameters can return
 * IUnityAnimatorControllerParameter values. The ToUnity extension calls CreateInstance, which maps
 * null to null, and each wrapper then reads from and writes to the single parameter object it
 * holds.
 */
using UnityEngine;
using Object = System.Object;
using System;

namespace UnityWrappers
{
	public class UnityAnimatorControllerParameter : IUnityAnimatorControllerParameter
	{
		#region Fields

		/// <summary>
		/// Held by reference, because the engine type is a class, so writes to type or the defaults
		/// change that same parameter object for anyone else holding it.
		/// </summary>
		private AnimatorControllerParameter _theAnimatorControllerParameter;

		#endregion

		#region Properties

		public AnimatorControllerParameter TheAnimatorControllerParameter
		{
			get
			{
				return _theAnimatorControllerParameter;
			}
			set
			{
				_theAnimatorControllerParameter = value;
			}
		}

		#endregion

		#region Constructors

		private UnityAnimatorControllerParameter(AnimatorControllerParameter theAnimatorControllerParameter)
		{
			TheAnimatorControllerParameter = theAnimatorControllerParameter;
		}

		#endregion

		#region Methods

		public static IUnityAnimatorControllerParameter CreateInstance(AnimatorControllerParameter theAnimatorControllerParameter)
		{
			// Same null rule as UnityAnimator.CreateInstance: a null parameter yields a null
			// wrapper.
			return !Equals(theAnimatorControllerParameter, null) ? new UnityAnimatorControllerParameter(theAnimatorControllerParameter) : null;
		}

		#endregion

		#region Properties

		public string name
		{
			get
			{
				return _theAnimatorControllerParameter.name;
			}
			set
			{}
		}

		/// <summary>
		/// Read-only. It holds the engine's hash of the parameter's name, usable with the int-id
		/// overloads on IUnityAnimator.
		/// </summary>
		public int nameHash
		{
			get
			{
				return _theAnimatorControllerParameter.nameHash;
			}
		}

		public AnimatorControllerParameterType type
		{
			get
			{
				return _theAnimatorControllerParameter.type;
			}
			set
			{
				_theAnimatorControllerParameter.type = value;
			}
		}

		public float defaultFloat
		{
			get
			{
				return _theAnimatorControllerParameter.defaultFloat;
			}
			set
			{
				_theAnimatorControllerParameter.defaultFloat = value;
			}
		}

		public int defaultInt
		{
			get
			{
				return _theAnimatorControllerParameter.defaultInt;
			}
			set
			{
				_theAnimatorControllerParameter.defaultInt = value;
			}
		}

		public bool defaultBool
		{
			get
			{
				return _theAnimatorControllerParameter.defaultBool;
			}
			set
			{
				_theAnimatorControllerParameter.defaultBool = value;
			}
		}



		#endregion
	}

	public static class UnityAnimatorControllerParameterExtension
	{
		#region Methods

		/// <summary>
		/// Each call constructs a new wrapper, so calling it twice on one parameter gives two
		/// distinct objects.
		/// </summary>
		public static IUnityAnimatorControllerParameter ToUnity(this AnimatorControllerParameter theAnimatorControllerParameter)
		{
			return UnityAnimatorControllerParameter.CreateInstance(theAnimatorControllerParameter);
		}

		#endregion
	}
}
