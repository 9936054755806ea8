/*
 * Stores a position and an Euler rotation as six float fields, so serializers see plain numbers.
 * The Vector3 properties are skipped by XML and FullSerializer and only pack or unpack those
 * fields.
 */
using System;
using System.Xml.Serialization;
using FullSerializer;
using UnityEngine;

[Serializable]
public class SerializableTransform
{
    public float PositionX;
    public float PositionY;
    public float PositionZ;
    public float RotationX;
    public float RotationY;
    public float RotationZ;

        [XmlIgnore, fsIgnore]
        public Vector3 Position 
    {
        // The getter returns a new Vector3 each time, so changing its components writes nothing
        // back; assign the whole property instead.
        get { return new Vector3(PositionX, PositionY, PositionZ);}
        set { SetPosition(value);}
    }

    [XmlIgnore, fsIgnore]
    public Vector3 Rotation
    {
        get { return new Vector3(RotationX, RotationY, RotationZ); }
        set { SetRotation(value); }
    }

    public void SetPosition(Vector3 position)
    {
        PositionX = position.x;
        PositionY = position.y;
        PositionZ = position.z;
    }

    public void SetRotation(Vector3 rotation)
    {
        RotationX = rotation.x;
        RotationY = rotation.y;
        RotationZ = rotation.z;
    }
}
