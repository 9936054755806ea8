/*
 * Formats a saver's description as its name, an arrow and its pref, such as "PS4Saver -> slot1". A
 * null or empty pref is shown as "~no pref~".
 */
using Calratec;
using Calratec.Extensions;
using strange.extensions.signal.impl;
using Beldetra;

public class SaverToStringGenerator
{
    readonly string _saverName;
    
    public SaverToStringGenerator(string saverName)
    {
        _saverName = saverName;
    }
    
    public string GetString(string pref)
    {
        var cleanPref = "~no pref~";
		if (!string.IsNullOrEmpty(pref))
        {
			cleanPref = pref;
        }
        return "{0} -> {1}".format(_saverName, cleanPref);
    }
}
