/*
 * An event system handler that takes an examine event through Examine.
 */
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
	public interface IExamineEventHandler : IEventSystemHandler
	{
		void Examine(BaseEventData eventData);
	}
}
