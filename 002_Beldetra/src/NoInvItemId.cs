/*
 * Shows or hides the Image on its GameObject in response to the inventory's show and hide
 * no-item-icon signals. The Image is found on first use and cached. Both handlers are registered
 * after injection and removed on destroy.
 */
using UnityEngine;
using Calratec.InputTest;
using UnityEngine.UI;

public class NoInvItemId : Id
{

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }
    private SignalHandler theSignalHandler;

    private Image _image;
    private Image image
    {
        get
        {
            if(_image == null)
            {
                _image = this.GetComponent<Image>();
            }

            return _image;
        }
    }

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(Show, TheInventorySignals.ShowNoItemIcon);
        theSignalHandler.AddActionToSignal(Hide, TheInventorySignals.HideNoItemIcon);
    }

    public void OnDestroy()
    {
        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    public void Show()
    {
        image.enabled = true;
    }

    public void Hide()
    {
        image.enabled = false;
    }
}
