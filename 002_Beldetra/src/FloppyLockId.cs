/*
 * Moves this object between two local positions that differ only in Y: -0.14 locked, 0.325
 * unlocked.
 */
using UnityEngine;

public class FloppyLockId : Id
{
    Vector3 lockedPosition = new Vector3(-0.38f, -0.14f, 1.13f);
    Vector3 unlockedPosition = new Vector3(-0.38f, 0.325f, 1.13f);

    public void Lock()
    {
        transform.localPosition = lockedPosition;
    }

    public void Unlock()
    {
        transform.localPosition = unlockedPosition;
    }
}
