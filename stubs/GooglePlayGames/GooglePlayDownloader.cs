// Stands in for the Google Play OBB downloader plug-in's GooglePlayDownloader: this is not Android, so there is no expansion file to find or fetch.
public class GooglePlayDownloader
{
	public static bool RunningOnAndroid()
	{
		return false;
	}

	// Null: no external storage.
	public static string GetExpansionFilePath()
	{
		return null;
	}

	// Null: no main expansion file.
	public static string GetMainOBBPath(string expansionFilePath)
	{
		return null;
	}

	public static void FetchOBB()
	{
	}
}
