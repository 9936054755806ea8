/*
 * Wraps a UnityEngine AudioSource behind the IUnityAudioSource interface, so other code can depend
 * on the interface instead of the engine component. Wrappers come only from CreateInstance, called
 * directly or through the ToUnity extension. CreateInstance returns null instead of a wrapper when
 * the source is missing or destroyed. Apart from construction and the two PlayClipAtPoint
 * overloads, every member forwards to the one component held in _theAudioSource, and no other
 * state is kept. Transform and GameObject are handed out through their own ToUnity extensions, so
 * callers stay on the wrapper interfaces.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

namespace UnityWrappers
{
    public class UnityAudioSource : IUnityAudioSource
    {
        /// <summary>
        /// The only state, read by every forwarding member with no null check, so once
        /// TheAudioSource is set to null any later call throws NullReferenceException.
        /// </summary>
        private AudioSource _theAudioSource;

        /// <summary>
        /// Private so that wrappers can only be made through CreateInstance, which checks for null
        /// first.
        /// </summary>
        private UnityAudioSource(AudioSource theAudioSource)
        {
            TheAudioSource = theAudioSource;
        }

        /// <summary>
        /// The public setter lets a caller point this wrapper at another component, and it skips
        /// the null check that CreateInstance applies.
        /// </summary>
        public AudioSource TheAudioSource { get { return _theAudioSource; } set { _theAudioSource = value; } }

        /// <summary>
        /// Each call allocates a new wrapper, so two wrappers of the same component are different
        /// objects; compare TheAudioSource or GetInstanceID rather than the wrappers, and expect a
        /// null result.
        /// </summary>
        public static IUnityAudioSource CreateInstance(AudioSource theAudioSource)
        {
            // != uses the UnityEngine.Object equality override, which treats
            // destroyed components as null.
            return (theAudioSource != null) ? new UnityAudioSource(theAudioSource) : null;
        }

        public float volume
        {
            get { return _theAudioSource.volume; }
            set { _theAudioSource.volume = value; }
        }
        public float pitch
        {
            get { return _theAudioSource.pitch; }
            set { _theAudioSource.pitch = value; }
        }
        public float time
        {
            get { return _theAudioSource.time; }
            set { _theAudioSource.time = value; }
        }
        /// <summary>
        /// Playback position counted in samples rather than seconds: for a 44100 Hz clip, a
        /// timeSamples of 44100 is the same position as a time of 1.0.
        /// </summary>
        public int timeSamples
        {
            get { return _theAudioSource.timeSamples; }
            set { _theAudioSource.timeSamples = value; }
        }
        public AudioClip clip
        {
            get { return _theAudioSource.clip; }
            set { _theAudioSource.clip = value; }
        }
        public AudioMixerGroup outputAudioMixerGroup
        {
            get { return _theAudioSource.outputAudioMixerGroup; }
            set { _theAudioSource.outputAudioMixerGroup = value; }
        }
        public bool isPlaying { get { return _theAudioSource.isPlaying; } }
        public bool loop
        {
            get { return _theAudioSource.loop; }
            set { _theAudioSource.loop = value; }
        }
        public bool ignoreListenerVolume
        {
            get { return _theAudioSource.ignoreListenerVolume; }
            set { _theAudioSource.ignoreListenerVolume = value; }
        }
        public bool playOnAwake
        {
            get { return _theAudioSource.playOnAwake; }
            set { _theAudioSource.playOnAwake = value; }
        }
        public bool ignoreListenerPause
        {
            get { return _theAudioSource.ignoreListenerPause; }
            set { _theAudioSource.ignoreListenerPause = value; }
        }
        public AudioVelocityUpdateMode velocityUpdateMode
        {
            get { return _theAudioSource.velocityUpdateMode; }
            set { _theAudioSource.velocityUpdateMode = value; }
        }
        /// <summary>
        /// Ranges from -1, full left, to 1, full right, with 0 centred.
        /// </summary>
        public float panStereo
        {
            get { return _theAudioSource.panStereo; }
            set { _theAudioSource.panStereo = value; }
        }
        /// <summary>
        /// 0 plays the source fully as 2D and 1 fully as 3D, so the distance and rolloff settings
        /// below only take full effect at 1.
        /// </summary>
        public float spatialBlend
        {
            get { return _theAudioSource.spatialBlend; }
            set { _theAudioSource.spatialBlend = value; }
        }
        public float reverbZoneMix
        {
            get { return _theAudioSource.reverbZoneMix; }
            set { _theAudioSource.reverbZoneMix = value; }
        }
        public bool bypassEffects
        {
            get { return _theAudioSource.bypassEffects; }
            set { _theAudioSource.bypassEffects = value; }
        }
        public bool bypassListenerEffects
        {
            get { return _theAudioSource.bypassListenerEffects; }
            set { _theAudioSource.bypassListenerEffects = value; }
        }
        public bool bypassReverbZones
        {
            get { return _theAudioSource.bypassReverbZones; }
            set { _theAudioSource.bypassReverbZones = value; }
        }
        public float dopplerLevel
        {
            get { return _theAudioSource.dopplerLevel; }
            set { _theAudioSource.dopplerLevel = value; }
        }
        public float spread
        {
            get { return _theAudioSource.spread; }
            set { _theAudioSource.spread = value; }
        }
        /// <summary>
        /// Lower numbers win when voices compete: 0 is the highest priority and 256 the lowest.
        /// </summary>
        public int priority
        {
            get { return _theAudioSource.priority; }
            set { _theAudioSource.priority = value; }
        }
        public bool mute
        {
            get { return _theAudioSource.mute; }
            set { _theAudioSource.mute = value; }
        }
        public float minDistance
        {
            get { return _theAudioSource.minDistance; }
            set { _theAudioSource.minDistance = value; }
        }
        public float maxDistance
        {
            get { return _theAudioSource.maxDistance; }
            set { _theAudioSource.maxDistance = value; }
        }
        public AudioRolloffMode rolloffMode
        {
            get { return _theAudioSource.rolloffMode; }
            set { _theAudioSource.rolloffMode = value; }
        }
        /// <summary>
        /// This delay is counted in samples, unlike PlayDelayed, which takes seconds as a float;
        /// the overload is chosen only by whether a ulong is passed.
        /// </summary>
        public void Play(ulong delay)
        {
            _theAudioSource.Play(delay);
        }

        public void Play()
        {
            _theAudioSource.Play();
        }

        public void PlayDelayed(float delay)
        {
            _theAudioSource.PlayDelayed(delay);
        }

        /// <summary>
        /// time is an absolute point on the AudioSettings.dspTime clock, not a delay, so callers
        /// add their offset to the current dspTime; the two SetScheduled methods below move the
        /// start or end of a play scheduled this way.
        /// </summary>
        public void PlayScheduled(double time)
        {
            _theAudioSource.PlayScheduled(time);
        }

        public void SetScheduledStartTime(double time)
        {
            _theAudioSource.SetScheduledStartTime(time);
        }

        public void SetScheduledEndTime(double time)
        {
            _theAudioSource.SetScheduledEndTime(time);
        }

        public void Stop()
        {
            _theAudioSource.Stop();
        }

        public void Pause()
        {
            _theAudioSource.Pause();
        }

        public void UnPause()
        {
            _theAudioSource.UnPause();
        }

        /// <summary>
        /// Plays clip on this source without changing the clip property, with volumeScale applied
        /// on top of the source's volume.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            _theAudioSource.PlayOneShot(clip, volumeScale);
        }

        public void PlayOneShot(AudioClip clip)
        {
            _theAudioSource.PlayOneShot(clip);
        }

        /// <summary>
        /// Calls the static AudioSource.PlayClipAtPoint, so the wrapped component takes no part:
        /// the engine makes its own temporary source at position, and the result is the same from
        /// any wrapper.
        /// </summary>
        public void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            AudioSource.PlayClipAtPoint(clip, position);
        }

        public void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            AudioSource.PlayClipAtPoint(clip, position, volume);
        }

        /// <summary>
        /// Fills the caller's samples array in place with the current output of the given channel,
        /// and the array length sets how many samples are read.
        /// </summary>
        public void GetOutputData(float[] samples, int channel)
        {
            _theAudioSource.GetOutputData(samples, channel);
        }

        /// <summary>
        /// Also fills samples in place, here with spectrum magnitudes; the engine requires the
        /// array length to be a power of two, such as 1024.
        /// </summary>
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            _theAudioSource.GetSpectrumData(samples, channel, window);
        }

        public bool enabled
        {
            get { return _theAudioSource.enabled; }
            set { _theAudioSource.enabled = value; }
        }
        public bool isActiveAndEnabled { get { return _theAudioSource.isActiveAndEnabled; } }
        /// <summary>
        /// Converted through the Transform's ToUnity extension on every read; nothing is cached
        /// here.
        /// </summary>
        public IUnityTransform transform { get { return _theAudioSource.transform.ToUnity(); } }
        public IUnityGameObject gameObject { get { return _theAudioSource.gameObject.ToUnity(); } }
        public string tag
        {
            get { return _theAudioSource.tag; }
            set { _theAudioSource.tag = value; }
        }
        public string name
        {
            get { return _theAudioSource.name; }
            set { _theAudioSource.name = value; }
        }
        public HideFlags hideFlags
        {
            get { return _theAudioSource.hideFlags; }
            set { _theAudioSource.hideFlags = value; }
        }

        public Component GetComponent(Type type)
        {
            return _theAudioSource.GetComponent(type);
        }

        /// <summary>
        /// Finds the component by its type name instead of by Type.
        /// </summary>
        public Component GetComponent(string type)
        {
            return _theAudioSource.GetComponent(type);
        }

        public Component GetComponentInChildren(Type t)
        {
            return _theAudioSource.GetComponentInChildren(t);
        }

        public Component[] GetComponentsInChildren(Type t)
        {
            return _theAudioSource.GetComponentsInChildren(t);
        }

        public Component[] GetComponentsInChildren(Type t, bool includeInactive)
        {
            return _theAudioSource.GetComponentsInChildren(t, includeInactive);
        }

        public Component GetComponentInParent(Type t)
        {
            return _theAudioSource.GetComponentInParent(t);
        }

        public Component[] GetComponentsInParent(Type t)
        {
            return _theAudioSource.GetComponentsInParent(t);
        }

        public Component[] GetComponentsInParent(Type t, bool includeInactive)
        {
            return _theAudioSource.GetComponentsInParent(t, includeInactive);
        }

        public Component[] GetComponents(Type type)
        {
            return _theAudioSource.GetComponents(type);
        }

        public bool CompareTag(string tag)
        {
            return _theAudioSource.CompareTag(tag);
        }

        /// <summary>
        /// The engine resolves methodName by name at run time; SendMessageUpwards also reaches the
        /// ancestors of this GameObject, and BroadcastMessage below reaches its descendants.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            _theAudioSource.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            _theAudioSource.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName)
        {
            _theAudioSource.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            _theAudioSource.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            _theAudioSource.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value)
        {
            _theAudioSource.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName)
        {
            _theAudioSource.SendMessage(methodName);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            _theAudioSource.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            _theAudioSource.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            _theAudioSource.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName)
        {
            _theAudioSource.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            _theAudioSource.BroadcastMessage(methodName, options);
        }

        /// <summary>
        /// Identity of the wrapped engine object; wrappers are not reused, so this is the value to
        /// compare when two wrappers may share one component.
        /// </summary>
        public int GetInstanceID()
        {
            return _theAudioSource.GetInstanceID();
        }
    }
    public static class UnityAudioSourceExtension
    {
        /// <summary>
        /// Extension form of CreateInstance, so a source converts with source.ToUnity() and gives
        /// null when it is null or destroyed.
        /// </summary>
        public static IUnityAudioSource ToUnity(this AudioSource theAudioSource)
        {
            return UnityAudioSource.CreateInstance(theAudioSource);
        }
    }
}
