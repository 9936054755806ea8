/*
 * Base title-screen menu entry driven by the shared DisableMenu and EnableMenu signals. After
 * injection it subscribes to both through a SignalHandler and starts non-interactable, and each
 * signal copies submitEnabled into interactable. When the item is the event system's current
 * selection, it dispatches itself through SetSelectedGameObject after the change.
 */
using UnityEngine;
using UnityEngine.UI;
using Beldetra.UI;
using Calratec.Menu;
using UnityEngine.EventSystems;

public class TitleScreenMenuItem : CalratecMenuItem
{
	[Inject]
	public TitleScreenSignals TitleSignals { get; set; }

	private SignalHandler theSignalHandler;
    protected bool submitEnabled = false;
	
	[PostConstruct]
	public void OnConstruct()
	{
		theSignalHandler = new SignalHandler();
		theSignalHandler.AddActionToSignal(DisableMenu, TitleSignals.DisableMenu);
		theSignalHandler.AddActionToSignal(EnableMenu, TitleSignals.EnableMenu);
		interactable = false;

	}

	
	protected override void OnDestroy()
	{
		base.OnDestroy();

		// The handler exists only once OnConstruct has run.
		if(theSignalHandler != null)
		{
			theSignalHandler.RemoveAll();
		}
	}

	public void DisableMenu()
	{
		submitEnabled = false;
		OnMenuEnabledChanged();
       
    }

	public virtual void EnableMenu()
	{
		submitEnabled = true;
		OnMenuEnabledChanged();
	}

	protected virtual void OnMenuEnabledChanged()
	{
		interactable = submitEnabled;

		if(EventSystem.current != null)
		{
			if(EventSystem.current.currentSelectedGameObject != null && 
			   EventSystem.current.currentSelectedGameObject.GetHashCode() == gameObject.GetHashCode()
			   )
			{
				menuSignals.SetSelectedGameObject.Dispatch(gameObject);
			}
		}
	}
    
}
