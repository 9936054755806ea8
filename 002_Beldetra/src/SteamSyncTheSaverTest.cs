using UnityEngine;

/// <summary>
/// TestFile harness; Init assigns nothing, so Update and OnGUI find no component.
/// </summary>
public class SteamSyncTheSaverTest : TheSaverBaseTest<TestFile> {

    protected override void Init() {
    }
}
