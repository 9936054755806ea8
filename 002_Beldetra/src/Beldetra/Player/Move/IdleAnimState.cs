/*
 * Idle animation choices: quick look, play idle, loop idle, or do nothing.
 */
namespace Beldetra.Player.Move
{
    public enum IdleAnimState
    {
        PlayQuickLook,

        PlayIdle,

        LoopIdle,

        DoNothing
    }
}
