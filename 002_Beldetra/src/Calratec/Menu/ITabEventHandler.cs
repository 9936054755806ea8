/*
 * An event system handler that takes tab left and tab right events.
 */
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
	public interface ITabEventHandler : IEventSystemHandler
	{
		void OnTabLeft(BaseEventData eventData);
		void OnTabRight(BaseEventData eventData);
	}
}
