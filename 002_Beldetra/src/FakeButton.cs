using Calratec.InputManager;

public class FakeButton : IControl
{
     public bool ButtonDown { get; set; }
     public bool ButtonUp { get; set; }
     public bool ButtonPressed { get; set; }

    public float Value { get; set; }


    public void Merge(IControl newControl)
    {
    }
}
