/*
 * Serializable player data for one level: a level state integer and a transform.
 */
using System;

[Serializable]
public class PlayerSave
{
    public int PlayerLevelState;
    public SerializableTransform TheTransform = new SerializableTransform();

    public PlayerSave()
    {
    }
}
