/*
 * A pause-menu element that opens a fixed web page in the browser when executed.
 */
using UnityEngine;

public class Greenlight : PauseMenuElementMono
{
	private const string GREENLIGHT_URL = "http://steamcommunity.com/sharedfiles/filedetails/?id=195573011";

	public Greenlight ()
	{
	}

	public override void ExecuteElement ()
	{
		Application.OpenURL (GREENLIGHT_URL);
	}
}
