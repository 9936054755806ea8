/*
 * Records the glass's parent and world pose in Awake, so Return can put it back after it has been
 * moved or re-parented.
 */
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;

public class WineglassId : Id {
    Transform OriginalParent;
    Vector3 OriginalPosition;
    Quaternion OriginalRotation;

    private void Awake() {
        OriginalParent = transform.parent;
        OriginalPosition = transform.position;
        OriginalRotation = transform.rotation;
    }

    public void Return() {
        transform.parent = OriginalParent;
        // The pose is world-space, so the glass returns to its recorded spot even if the parent
        // has since moved.
        transform.position = OriginalPosition;
        transform.rotation = OriginalRotation;
    }
}
