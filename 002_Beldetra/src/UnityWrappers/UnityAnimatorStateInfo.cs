/*
 * Wraps an AnimatorStateInfo, as returned by UnityAnimator's state-info methods, behind
 * IUnityAnimatorStateInfo. Because the engine type is a struct, the wrapper keeps its own copy, so
 * its values stay fixed at the moment they were captured.
 */
using UnityEngine;
using Object = System.Object;
using System;

namespace UnityWrappers
{
	public class UnityAnimatorStateInfo : IUnityAnimatorStateInfo
	{
		#region Fields

		private AnimatorStateInfo _theAnimatorStateInfo;

		#endregion

		#region Properties

		public AnimatorStateInfo TheAnimatorStateInfo
		{
			get
			{
				return _theAnimatorStateInfo;
			}
			set
			{
				_theAnimatorStateInfo = value;
			}
		}

		#endregion

		#region Constructors

		private UnityAnimatorStateInfo(AnimatorStateInfo theAnimatorStateInfo)
		{
			TheAnimatorStateInfo = theAnimatorStateInfo;
		}

		#endregion

		#region Methods

		public static IUnityAnimatorStateInfo CreateInstance(AnimatorStateInfo theAnimatorStateInfo)
		{
			// The struct is boxed for the comparison, and a boxed value is never a null reference,
			// so this always returns a new wrapper and never null.
			return !Equals(theAnimatorStateInfo, null) ? new UnityAnimatorStateInfo(theAnimatorStateInfo) : null;
		}

		/// <summary>
		/// Accepts a state name or a layer-qualified path, such as a layer name followed by a dot
		/// and the state name.
		/// </summary>
		public bool IsName(string name)
		{
			return _theAnimatorStateInfo.IsName(name);
		}

		public bool IsTag(string tag)
		{
			return _theAnimatorStateInfo.IsTag(tag);
		}

		public int fullPathHash
		{
			get
			{
				return _theAnimatorStateInfo.fullPathHash;
			}
		}

		public int shortNameHash
		{
			get
			{
				return _theAnimatorStateInfo.shortNameHash;
			}
		}

		/// <summary>
		/// The whole part counts completed loops and the fraction is progress within the current
		/// one; 2.25 means two loops done and a quarter into the third.
		/// </summary>
		public float normalizedTime
		{
			get
			{
				return _theAnimatorStateInfo.normalizedTime;
			}
		}

		public float length
		{
			get
			{
				return _theAnimatorStateInfo.length;
			}
		}

		public int tagHash
		{
			get
			{
				return _theAnimatorStateInfo.tagHash;
			}
		}

		public bool loop
		{
			get
			{
				return _theAnimatorStateInfo.loop;
			}
		}

		#endregion
	}

	public static class UnityAnimatorStateInfoExtension
	{
		#region Methods

		public static IUnityAnimatorStateInfo ToUnity(this AnimatorStateInfo theAnimatorStateInfo)
		{
			return UnityAnimatorStateInfo.CreateInstance(theAnimatorStateInfo);
		}

		#endregion
	}
}
