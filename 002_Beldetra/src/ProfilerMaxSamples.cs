/*
 * Raises Unity's global profiler per-frame sample limit on start, even in edit mode.
 */
using UnityEngine;

using UnityEngine.Profiling;

[ExecuteInEditMode]
public class ProfilerMaxSamples : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Profiler.maxNumberOfSamplesPerFrame = 8000000;
	}
}
