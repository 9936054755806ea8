/*
 * Puts the engine's static Time values behind the IUnityTime interface. Getters read Time's static
 * members on each access, so every wrapper sees the same live values, and the stored Time instance
 * is not consulted. The four setters write global engine settings, so a change made through one
 * wrapper affects all game code.
 */
using UnityEngine;
using System;

namespace UnityWrappers
{
	public class UnityTime : IUnityTime
	{
		private Time _theTime;
		
		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying Time.
		private UnityTime (Time theTime)
		{
			TheTime = theTime;
		}
		
		public Time TheTime {
			get {
				return _theTime;
			}
			set {
				_theTime = value;
			}
		}
		
		// Factory method creates instance of this wrapper. Pass null to get a null IUnityTime.
		public static IUnityTime CreateInstance(Time theTime)
		{
			// Null in gives null out; otherwise each call makes a new wrapper.
			return (object.Equals(theTime, null))? null : new UnityTime(theTime);
		}
		
		// By property.
		public float time  { get { return Time.time; } }
		public float timeSinceLevelLoad  { get { return Time.timeSinceLevelLoad; } }
		public float deltaTime  { get { return Time.deltaTime; } }
		public float fixedTime  { get { return Time.fixedTime; } }
		public float unscaledTime  { get { return Time.unscaledTime; } }
		public float unscaledDeltaTime  { get { return Time.unscaledDeltaTime; } }
		public float fixedDeltaTime  { get { return Time.fixedDeltaTime; } set { Time.fixedDeltaTime = value; } }
		public float maximumDeltaTime  { get { return Time.maximumDeltaTime; } set { Time.maximumDeltaTime = value; } }
		public float smoothDeltaTime  { get { return Time.smoothDeltaTime; } }
		/// <summary>
		/// timeScale scales time and deltaTime: at 0.5, an unscaledDeltaTime of 0.02 s gives a
		/// deltaTime of 0.01 s, while the unscaled values stay unchanged.
		/// </summary>
		public float timeScale  { get { return Time.timeScale; } set { Time.timeScale = value; } }
		public int frameCount  { get { return Time.frameCount; } }
		public int renderedFrameCount  { get { return Time.renderedFrameCount; } }
		public float realtimeSinceStartup  { get { return Time.realtimeSinceStartup; } }
		public int captureFramerate  { get { return Time.captureFramerate; } set { Time.captureFramerate = value; } }
	}
}
