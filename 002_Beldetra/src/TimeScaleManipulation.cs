/*
 * Every frame, while ShouldManipulateTimeScale is set, Unity's global Time.timeScale is
 * overwritten with TimeScale, which the inspector holds between 1 and 10.
 */
using UnityEngine;


public class TimeScaleManipulation : MonoBehaviour {
    
    public bool ShouldManipulateTimeScale;
    [Range(1f, 10f)]
    public float TimeScale = 1f;
    
    void Update () {
        if (ShouldManipulateTimeScale)
        {
            Time.timeScale = TimeScale;
        }
    }
}
