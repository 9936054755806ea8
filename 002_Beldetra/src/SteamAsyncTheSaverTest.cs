using UnityEngine;


/// <summary>
/// TestFile harness with an empty Init, so no saver or persister is ever driven.
/// </summary>
public class SteamAsyncTheSaverTest : TheSaverBaseTest<TestFile> {

    protected override void Init() {
    }
}
