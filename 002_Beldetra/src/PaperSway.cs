/*
 * Swings the object about z, alternating sides. Each target is a random 25–100% of Range with the
 * opposite sign to the last one, reached by smoothing over a cycle that lasts 5/Frequency seconds
 * ±25%.
 */
using UnityEngine;

public class PaperSway : MonoBehaviour
{
    [Range(0, 30)]
    public float Range;
    [Range(0, 30)]
    public float Frequency;

    float time;
    float maxTime;
    float z;
    float velocity;
    float target = 1;

    void Update()
    {
        if (time > maxTime)
        {
            target = Random.Range(Range / 4.0f, Range) * -Mathf.Sign(target);
            time = 0;
            // For example, Frequency 2 gives 2.5 s ± 0.625, so a cycle of 1.875 to 3.125 s.
            maxTime = Random.Range((5 / Frequency) - ((5 / Frequency) / 4), (5 / Frequency) + ((5 / Frequency) / 4));
        }

        time += Time.deltaTime;
        z = Mathf.SmoothDamp(z, target, ref velocity, maxTime);

        // This overwrites the whole rotation, forcing x and y to 0.
        transform.eulerAngles = new Vector3(0, 0, z);
    }
}
