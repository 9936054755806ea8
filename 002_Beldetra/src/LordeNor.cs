/*
 * On-screen IMGUI log viewer with two columns. The left column shows the newest plain log strings
 * that match the search text, up to a limit based on screen height, in chronological order. The
 * right column shows one BGLogMessage per key object, limited to keys added to the filter once any
 * exist. Log, DisplayLog and both columns do nothing unless the logging extension's fire flag is
 * set. DisplayLog uses GUILayout and so must run inside OnGUI, while Update forwards to the
 * keyboard toggle.
 */
using System.Collections.Generic;
using BGLogging.Extensions;
using UnityEngine;


public class LordeNor {
    public readonly DebugWithKeyboard _dbKeyboard = new DebugWithKeyboard();

    public Dictionary<object, BGLogMessage> _rightDictionary = new Dictionary<object, BGLogMessage>();
    public List<string> _leftLogs = new List<string>();

    private List<object> _filter = new List<object>();

    public LordeNor() {
        ResolveMaxDisplayLogs();
    }

    private static int _maxDisplayedLogs = 30;

    private static void ResolveMaxDisplayLogs() {
        const int titleHieght = 28;
        // Integer division already floors, so a 1080-pixel screen gives 1080 / 28 = 38 lines. The
        // field is static, so the screen height seen by the latest constructed instance applies to
        // all instances.
        _maxDisplayedLogs = Mathf.FloorToInt(Screen.height / titleHieght);
    }

    public void DisplayLog() {
        if (!LogExtensions.ShouldFireLogAction) return;

        GUILayout.BeginHorizontal();
        displayLeftLog();
        displayRight();
        GUILayout.EndHorizontal();
    }

    private void displayRight() {
        if (!LogExtensions.ShouldFireLogAction) return;

        GUILayout.BeginVertical();

        foreach (KeyValuePair<object, BGLogMessage> nowRight in _rightDictionary) {
            if (IsValidFilter(nowRight)) {
                GUILayout.Label(nowRight.Value.Message);
            }
        }

        GUILayout.EndVertical();
    }

    private bool IsValidFilter(KeyValuePair<object, BGLogMessage> nowRight) {
        //no filters, so every entry passes
        return _filter.Count == 0 || _filter.Contains(nowRight.Key);
    }

    /// <summary>
    /// Adds each object at most once. Once any object is in the filter, only right-column entries
    /// keyed by a filtered object are drawn.
    /// </summary>
    public void AddToFilter(params object[] objects) {
        foreach (object each in objects) {
            if (!_filter.Contains(each)) _filter.Add(each);
        }
    }

    private void displayLeftLog() {
        if (!LogExtensions.ShouldFireLogAction)
            return;

        const float divisorWidth = 2f;

        // The left column takes half the screen width, rounded; for example, 1920 gives 960.
        GUILayout.BeginVertical(GUILayout.Width(Mathf.RoundToInt(Screen.width / divisorWidth)));

        _dbKeyboard.OnGUI();

        if (_leftLogs.Count > 0) {
            List<string> searchRange = GetSearchRange(_dbKeyboard.RawSearchText);
            if (searchRange.Count > 0) {
                // GetSearchRange returns newest first; reversing shows the slice in chronological
                // order, with the newest line at the bottom.
                searchRange.Reverse();
                for (int i = 0; i < searchRange.Count; i++) {
                    GUILayout.Label(searchRange[i]);
                }
            }
        }

        GUILayout.EndVertical();
    }

    public List<string> GetSearchRange(string searchText) {
        List<string> results = new List<string>();

        //lets start at the bottom since we will find newer logs faster
        for (int i = _leftLogs.Count - 1; i >= 0; i--) {
            string log = _leftLogs[i];
            // Only the log is lowercased before the Contains test, so a match needs lowercase
            // search text; an empty string matches every log.
            if (log.ToLower().Contains(searchText))
                results.Add(log);

            // Stops at the display limit, so at most _maxDisplayedLogs entries come back, the
            // newest matches.
            if (results.Count == _maxDisplayedLogs) break;
        }

        return results;
    }

    /// <summary>
    /// Creates the entry the first time a key is requested. The GUI-protection flag takes effect
    /// only then and is ignored for an existing key.
    /// </summary>
    public BGLogMessage GetLog(object theObject, bool withGUIProtection = false) {
        if (!_rightDictionary.ContainsKey(theObject)) {
            _rightDictionary.Add(theObject, new BGLogMessage(withGUIProtection));
        }
        return _rightDictionary[theObject];
    }

    public void Log(string log) {
        if (!LogExtensions.ShouldFireLogAction)
            return;
        
        // The list grows without bound; only the displayed slice is limited.
        _leftLogs.Add(log);
    }

    public void Update() {
        _dbKeyboard.Update();
    }
}
