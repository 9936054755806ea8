/*
 * ExitGame is a menu item whose Submit saves the auto-save through GameSessionController and then
 * loads the title screen through the injected scene loader. It does not call base.Submit, so
 * ActionOnSubmit never runs.
 */
using System;
using BGLog = BGLogging.BGLog;
using Beldetra.Loader;
using Calratec.Scripts;

namespace Calratec.Menu
{
    [Serializable]
    public class ExitGame : CalratecMenuItem
    {
        [Inject]
        public ISceneLoader TheLevelLoader { get; set; }

        [Inject]
        public UnpauseGame unpauseSignal { get; set; }

        [Inject]
        public GameSessionController SessionController { get; set; }

        public override void Submit()
        {
            this.SessionController.SaveAutoSave();
            TheLevelLoader.Load(Levels.TitleScreen);
        }
    }
}
