/*
 * An event system handler with separate calls for submit down and up.
 */
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
	public interface IJuicySubmitEventHandler : IEventSystemHandler
	{
		void OnSubmitDown(BaseEventData eventData);
		void OnSubmitUp(BaseEventData eventData);
	}
}
