/*
 * A save test for TestFile using the injected saver. Init wires in the saver and a fresh file, and
 * onSave stamps the string with the current time. onGUI shows the user and the saver log for an
 * XboxOneSaver, then shows the loaded string.
 */
using System;
using UnityEngine;

public class XboxOneSaverTest : TheSaverBaseTest<TestFile>
{
	public XboxOneSaverTest() { }

	[Inject]
	public Calratec.Data.ISaver<TestFile> MySaver { get; set; }

	protected override void Init()
	{
		TheSaver = MySaver;
		TheTestFile = new TestFile();
	}

	public override void onSave()
	{
		TheTestFile.TheString = "HELLO WORLD!!! " + DateTime.Now;
	}

	public override void onGUI()
	{
		var theXBSaver = TheSaver as XboxOneSaver<TestFile>;

		if (theXBSaver != null)
		{
			GUILayout.Label(TheUser.ToString());
			GUILayout.Label("\nXbox LOG:");
			GUILayout.Label(TheSaver.ToString());
		}

		// TheObject may be null before anything is loaded, so the string line is skipped then.
		if (TheSaver != null && TheSaver.TheObject != null)
		{
			GUILayout.Label("THE STRING -> " + TheSaver.TheObject.TheString);
		}
	}
}
