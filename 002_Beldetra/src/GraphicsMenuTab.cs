/*
 * Tab that shows itself, makes its title non-interactable and always selects the console's first
 * control.
 */
using Calratec.Menu;
using UnityEngine;

public class GraphicsMenuTab : Tab
{
    public GameObject FirstSelectedPC;
    public GameObject FirstSelectedConsole;

    public override void Show()
    {
        Visible = true;
        title.interactable = false;
        menuSignals.SetSelectedGameObject.Dispatch(FirstSelectedConsole);
    }
}
