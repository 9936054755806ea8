/*
 * Holds the XBar and ZBar references for the claw base and has no behaviour.
 */
using Calratec.Scripts;

public class ClawBase : BGView
{
    public XBar xBar;
    public ZBar zBar;
}
