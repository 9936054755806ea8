/*
 * Each physics step copies the claw base's local x onto this bar, keeping the bar's own y and z.
 */
using Calratec.Scripts;

public class XBar : BGView
{
    public UnityEngine.Transform ClawBase;

    void FixedUpdate()
    {
        transform.localPosition = 
            new UnityEngine.Vector3(this.ClawBase.localPosition.x, transform.localPosition.y, transform.localPosition.z);
    }
}
