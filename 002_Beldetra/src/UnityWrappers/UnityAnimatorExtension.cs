/*
 * Gives engine Animators a ToUnity extension that wraps them through UnityAnimator.CreateInstance,
 * so a null animator yields null.
 */
using UnityEngine;
using Object = System.Object;

namespace UnityWrappers
{
	public static class UnityAnimatorExtension
	{
		#region Methods

		public static IUnityAnimator ToUnity(this global::UnityEngine.Animator theAnimator)
		{
			return UnityAnimator.CreateInstance(theAnimator);
		}

		#endregion
	}
}
