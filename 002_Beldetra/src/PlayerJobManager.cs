/*
 * Concrete job managers that name themselves as T, so their + operators return their own type.
 */
using Beldetra.Player.Move;
using strange.extensions.signal.impl;

public class PlayerJobManager : JobManager<PlayerJobManager>
{
    public bool ResetAutoMovementTasks = false;
}

public class AledJobManager : JobManager<AledJobManager>
{
}
