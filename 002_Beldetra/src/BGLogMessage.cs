/*
 * Collects text lines in a StringBuilder that a GUI can show. When GUI protection is on, AddLine,
 * NewLine and Clear are ignored while an IMGUI event other than Layout or Repaint is being
 * handled.
 */
using UnityEngine;
using System.Text;

public class BGLogMessage {
    readonly bool _withGuiProtection;

    public BGLogMessage(bool withGuiProtection = false) {
        _withGuiProtection = withGuiProtection;
    }

    private StringBuilder builder = new StringBuilder();

    public string Message { get { return builder.ToString(); } }

    public void AddLine(string theString) {
        if(!isValid()) return;
        builder.Append(theString);
        NewLine();
    }

    public void NewLine() {
        if(!isValid()) return;
        builder.Append("\n");
    }

    public void Clear() {
        if(!isValid()) return;
        builder.Length = 0;
    }

    /// <summary>
    /// Returns false only when protection is on and a current event exists whose type is neither
    /// Layout nor Repaint. With no current event, as outside OnGUI, every call passes.
    /// </summary>
    private bool isValid() {
        Event nowEvent = Event.current;
        if (_withGuiProtection && nowEvent != null && nowEvent.type != EventType.Layout && nowEvent.type != EventType.Repaint)
            return false;
        return true;
    }
}
