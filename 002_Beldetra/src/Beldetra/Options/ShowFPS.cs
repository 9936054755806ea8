/*
 * Shows a frame-rate readout that is smoothed over many frames.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Beldetra.Options
{
    public class ShowFPS : MonoBehaviour
    {
        public Text _showFPs;

        float deltaTime = 0.0f;

        void Update()
        {
            // Moves the average 10% toward each frame's unscaled time. For example, an average of
            // 0.020 s and a 0.030 s frame give 0.021 s, which is shown as 48.
            deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
            float fps = 1.0f / deltaTime;
            _showFPs.text = string.Format("FPS: {0:0.}", fps);
        }
    }
}
