/*
 * Runs the shared saver test harness against a BeldetraPersister of TestFile, stored under the
 * extensionless save path.
 */
using UnityEngine;
using Calratec.Data;
using strange.extensions.signal.impl;

public class BeldetraPersisterTest : TheSaverBaseTest<TestFile> {

    protected override void Init() {
        ThePersister = new BeldetraPersister<TestFile>(PATH_WITHOUT_EXT);
        TheTestFile = new TestFile();
    }
}
