using Calratec.InputManager;
using UnityEngine;

public class FakeTwoAxisControl : ITwoAxisControl
{
    public bool Left { get; set; }

    public bool Right { get; set; }

    public bool Up { get; set; }

    public bool Down { get; set; }

    public Vector2 Value { get; set; }

    public void Merge(ITwoAxisControl newControl)
    {
    }
}
