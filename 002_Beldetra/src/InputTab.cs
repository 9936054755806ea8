/*
 * Input settings tab. Showing it disables its title and sends FirstSelectedConsole to the menu
 * selection signal, and hiding it re-enables the title.
 */
using UnityEngine;

public class InputTab : Calratec.Menu.Tab
{
    public GameObject FirstSelectedPC;
    public GameObject FirstSelectedConsole;

    public override void Show()
    {
        Visible = true;
        title.interactable = false;
        menuSignals.SetSelectedGameObject.Dispatch(FirstSelectedConsole);
    }

    public override void Hide()
    {
        title.interactable = true;
        Visible = false;
    }
}
