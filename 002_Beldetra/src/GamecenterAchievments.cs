using UnityEngine;

public class GamecenterAchievments : TitleLoadGameMenuItem
{
	/// <summary>
	/// Hidden at start, so it only shows if something else activates it.
	/// </summary>
	protected override void OnStart ()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// When signed in, this opens the achievements UI. Otherwise it only authenticates, and a
	/// second Submit is needed to open the UI.
	/// </summary>
	public override void Submit()
	{
		if(Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI();
		}
		else
		{
			Social.localUser.Authenticate(ProcessAuthentication);
		}
	}
		

	void ProcessAuthentication (bool success) {
		if (success) {
		    Debug.Log ("Authenticated, checking achievements");
		
		    // Request loaded achievements, and register a callback to process them
		    Social.LoadAchievements(ProcessLoadedAchievements);
		    // Show the default gamecenter achievments when an achievment is achieved
		    UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
		}
		else
			Debug.Log ("Failed to authenticate");
	}
	
	/// <summary>
	/// Only logs the count; an empty array is reported as an error.
	/// </summary>
	void ProcessLoadedAchievements (UnityEngine.SocialPlatforms.IAchievement[] achievements) {
		if (achievements.Length == 0)
			Debug.Log ("Error: no achievements found");
		else
			Debug.Log ("Got " + achievements.Length + " achievements");
	}
}
