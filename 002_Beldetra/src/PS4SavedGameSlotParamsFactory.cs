/*
 * Builds the path of the PS4 save icon: the icon file name is joined to a fixed streaming assets
 * folder and prefixed with the app root. It also normalizes a pref by replacing spaces with dashes
 * and trimming.
 */
using Calratec;
using Calratec.Extensions;
using strange.framework.api;
using Beldetra;
using System;
using UnityEngine;
using strange.extensions.signal.impl;

public class PS4SavedGameSlotParamsFactory
{
    const string SaveIconFile = "HMBeldetraSaveIcon.png";
    
    public PS4SavedGameSlotParamsFactory()
    {}
    
    string iconPathWithinUnity
    {
        get
        {
            // For example, Media/StreamingAssets/HMBeldetraSaveIcon.png.
            return "{0}/{1}".format(getStreamingAssetsPath(), SaveIconFile);
        }
    }
    
    public static string getStreamingAssetsPath () 
    {
        return "Media/StreamingAssets";
    }
    
    static string getPref(string pref)
    {
        //Replace First for Filter Replacements
        return pref.Replace(" ", "-").Trim();
    }
    
    string getIconPath()
    {
        string appString = string.Empty;
        
        // appString is always empty here, so the result is always
        // /app0/Media/StreamingAssets/HMBeldetraSaveIcon.png.
        if(string.IsNullOrEmpty(appString))
            appString = "/app0/";
        
        var path = "{0}{1}".format(appString, iconPathWithinUnity);
        return path;
    }    
}
