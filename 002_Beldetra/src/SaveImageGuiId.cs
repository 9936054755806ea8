/*
 * An Id holding a Sprite assigned in the inspector as DefaultImage.
 */
using UnityEngine;

public class SaveImageGuiId : Id
{
    public Sprite DefaultImage;
}
