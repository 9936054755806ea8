using UnityEngine;


/// <summary>
/// Saver test harness over TestFile whose empty Init leaves saver and persister unset.
/// </summary>
public class Ps4SaverWithTestFileTest : TheSaverBaseTest<TestFile> {
    protected override void Init() {
    }
}
