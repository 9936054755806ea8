/*
 * Saver test harness typed to GameSave; its Init is empty, so Update drives nothing.
 */
using UnityEngine;


public class Ps4SaverWithGameSaveTest : TheSaverBaseTest<GameSave> {
    protected override void Init() {
    }
}
