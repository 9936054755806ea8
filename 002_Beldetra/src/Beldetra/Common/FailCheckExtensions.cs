/*
 * Compares a value with an expected one and logs an error naming a calling method when they
 * differ. Each failCatch overload checks against its type's resting value (zero, identity or
 * false) and forwards to the matching failCheck. Vectors and quaternions are compared through
 * CompareTo with a 0.001 tolerance, floats by absolute difference, and bools by exact equality.
 */
using Calratec;
using Calratec.Extensions;
using BGLogging.Extensions;
using UnityEngine;

namespace Beldetra.Common
{
	/// <summary>
	/// Failcheck - just a helper class to check that things are the way they should be on startup.
	/// </summary>
	public static class FailCheckExtensions
	{
		/// <summary>
		/// failCatch passes frame 3 instead of the default 2 because it adds one call level before
		/// the check reaches the logger.
		/// </summary>
		public static void failCatch(this Vector2 _old) { failCheckV2(_old, Vector2.zero, 3); }
		public static void failCheckV2(this Vector2 _old, Vector2 _new, int frame = 2) { if (!_old.CompareTo(_new, 0.001f)) "{0} FAIL".LogError(BGDebug.GetCurrentMethod(frame)); }
		
		public static void failCatch(this Vector3 _old) { failCheckV3(_old, Vector3.zero, 3); }
		public static void failCheckV3(this Vector3 _old, Vector3 _new, int frame = 2) { if (!_old.CompareTo(_new, 0.001f)) "{0} FAIL".LogError(BGDebug.GetCurrentMethod(frame)); }

		public static void failCatch(this Quaternion _old) { failCheck(_old, Quaternion.identity, 3); }
		public static void failCheck(this Quaternion _old, Quaternion _new, int frame = 2) { if (!_old.CompareTo(_new, 0.001f)) "{0} FAIL".LogError(BGDebug.GetCurrentMethod(frame)); }
		
		public static void failCatch(this bool _old) { failCheck(_old, false, 3); }
		public static void failCheck(this bool _old, bool _new, int frame = 2) { if (_old != _new) "{0} FAIL".LogError(BGDebug.GetCurrentMethod(frame)); }

		public static void failCatch(this float _old) { failCheck(_old, 0f, 3); }
		/// <summary>
		/// Example: 0.0005 against 0 stays silent, but 0.002 against 0 logs, since only a
		/// difference above 0.001 fails.
		/// </summary>
		public static void failCheck(this float _old, float _new, int frame = 2) { if (System.Math.Abs(_old - _new) > 0.001f) "{0} FAIL".LogError(BGDebug.GetCurrentMethod(frame)); }
	}
}
