/*
 * Holds one snapshot of the session file. SnapSession takes a deep copy from GameSession unless a
 * snapshot already exists, or always when forced, and ExitSnap or ClearSnapData drops it.
 * GetUpdatedSnapFile needs a snapshot: it stamps it with the current time and returns another deep
 * copy.
 */
using System;
using UnityEngine;
using Calratec;
using Beldetra;

public class SnapSaveManager {
    [Inject]
    public GameSession Session { get; set; }

    private FileSave _snapFile;

    public void ExitSnap() {
        _snapFile = null;
    }

    public bool IsSnapAllowed() {
        return _snapFile == null;
    }

    public bool IsInSnappedSession() {
        return _snapFile != null;
    }

    public void SnapSession(bool forceSnap=false) {
        if (IsSnapAllowed() || forceSnap) {
            _snapFile = Session.GetUpdatedSessionFile();
        }
    }

    public FileSave GetUpdatedSnapFile(Camera camera = null, bool takeScreenShot = false) {
        if (takeScreenShot) {
            _snapFile.Picture.TakeScreenShot(camera);
        }

        _snapFile.TheSaveMetadata.Date = DateTime.Now;

        return _snapFile.GenDeepCopy();
    }

    public void ClearSnapData() {
        _snapFile = null;
    }
}
