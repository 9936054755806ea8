/*
 * Four verbs a player interaction can use: interact, examine, use and talk.
 */
namespace Calratec
{
	public enum InteractionType
	{
		Interact,
		Examine,
		Use,
		Talk
	}
}
