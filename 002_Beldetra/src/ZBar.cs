/*
 * Each physics step copies the claw base's local z onto this bar, keeping the bar's own x and y.
 */
using Calratec.Scripts;

public class ZBar : BGView
{
    public UnityEngine.Transform ClawBase;

    void FixedUpdate()
    {
        transform.localPosition =
            new UnityEngine.Vector3(transform.localPosition.x, transform.localPosition.y, this.ClawBase.localPosition.z);
    }
}
