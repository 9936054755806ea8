/*
 * Builds a fresh FileSave marked as having no save, with the date set to MinValue, whose
 * inside-ship level starts in the Start player state.
 */
using System;
using Calratec.Extensions;
using Beldetra.Loader;

public static class NewFileSave
{
    public static FileSave Create()
    {
        var fileSave = new FileSave();
        fileSave.TheSaveMetadata.Date = DateTime.MinValue;

        var level = fileSave.GetLevel(Levels.InsideImperialise.ToDescription());
        level.Player.PlayerLevelState = (int)InsideImperialisePlayerStates.Start;
        return fileSave;
    }
}
