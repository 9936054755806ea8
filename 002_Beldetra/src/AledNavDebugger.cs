/*
 * A pausable view with no behaviour of its own.
 */
using Calratec.Scripts;

public class AledNavDebugger : PauseableView
{
}
