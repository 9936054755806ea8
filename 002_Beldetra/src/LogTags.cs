/*
 * Static table of log prefixes. Each is a bracketed or parenthesised tag passed through the color
 * extension with a Unity or ColorExt color. The fields are set once, on first use of the class,
 * and are public and not readonly, so any code can replace a tag.
 */
using UnityEngine;
using Calratec.Extensions;


public static class LogTags {
	/// <summary>
	/// Several tags share a color: cyan for Saver, SnapSave and Language; orange for ConStor,
	/// ScreenShot and Cinema. The text, not the color, tells them apart.
	/// </summary>
	public static string Saver			= "[SAVER]".color(Color.cyan);
	public static string ConStor 		= "[CON_STOR]".color(ColorExt.orange);
	public static string Dialogue 		= "[DIALOGUE]".color(Color.blue);
	public static string SavingIcon 	= "[SAVING_ICON]".color(Color.magenta);
	public static string AledAi 		= "[ALED_AI]".color(Color.white);

	public static string Steam 			= "[STEAM]".color(Color.black);

	public static string Config 		= "[CONFIG]".color(ColorExt.darkRed);
	public static string Standalone 	= "[STANDALONE]".color(ColorExt.lightBlue);
	public static string Xbox 			= "[XBOX]".color(Color.green);
	public static string Editor 		= "[EDITOR]".color(Color.magenta);

	public static string SnapSave 		= "[SNAP_SAVE]".color(Color.cyan);	

	public static string Item 			= "[ITEM]".color(ColorExt.pink);
	public static string Player 		= "[PLAYER]".color(ColorExt.purple);

	public static string ScreenShot		= "[SCREEN_SHOT]".color(ColorExt.orange);

	public static string Cinema			= "[CINEMA]".color(ColorExt.orange);
	/// <summary>
	/// The only tag here delimited by tildes instead of brackets or parentheses.
	/// </summary>
	public static string XbEvent = "~XB_EVENT~".color(ColorExt.gold);

	/// <summary>
	/// This group of four uses parentheses instead of square brackets, so a text search must
	/// include the matching delimiter.
	/// </summary>
	public static string Positioning = "(POSITIONING)".color(Color.green);
	public static string Save = "(SAVE)".color(Color.blue);
	public static string Load = "(LOAD)".color(Color.yellow);
	public static string Rotate = "(ROTATE)".color(Color.magenta);

	public static string AutoSave = "[AUTO_SAVE]".color(Color.yellow);

	public static string NewlyAdded = "[NEWLY ADDED]".color(ColorExt.lightBlue);

	public static string AsyncSave = "[ASYNC SAVE]".color(Color.blue);
	public static string SyncSave = "[SYNC SAVE]".color(Color.yellow);
	public static string PlayerPrefs = "[PLAYER PREFS]".color(Color.magenta);
	public static string PS4 = "[PS4]".color(ColorExt.lightBlue);

	public static string Achieve = "[ACHIEVE]".color(ColorExt.gold);
	public static string SaveMenu = "[SAVE_MENU]".color(ColorExt.silver);

    public static string Language = "[LANGUAGE]".color(Color.cyan);
}
