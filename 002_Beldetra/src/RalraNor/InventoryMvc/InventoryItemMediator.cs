/*
 * Empty mediator for item views; it adds no behaviour.
 */
using strange.extensions.mediation.impl;

namespace RalraNor.InventoryMvc
{
	public class InventoryItemMediator : Mediator
	{
	}
}
