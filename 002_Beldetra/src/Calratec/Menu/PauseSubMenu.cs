/*
 * Going back from this submenu dispatches unpauseSignal, which resumes the game.
 */
using Calratec.Scripts;

namespace Calratec.Menu
{
    public class PauseSubMenu : SubMenu
    {
        protected override void OnBack()
        {
            unpauseSignal.Dispatch();
        }
    }
}
