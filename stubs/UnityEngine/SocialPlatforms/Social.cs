// Stands in for the engine's UnityEngine.Social and its SocialPlatforms interfaces: a sign-in stand-in
// that answers that nobody is signed in; authentication and progress reports call back false and no
// achievements load. The reports are recorded, not sent.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		internal static readonly List<KeyValuePair<string, double>> reportedProgress = new List<KeyValuePair<string, double>>();

		static readonly ILocalUser nobody = new LocalUser();

		public static ILocalUser localUser { get { return nobody; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
			if (callback != null)
			{
				callback(false);
			}
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			if (callback != null)
			{
				callback(new IAchievement[0]);
			}
		}

		public static void ShowAchievementsUI()
		{
		}

		class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }

			public void Authenticate(Action<bool> callback)
			{
				if (callback != null)
				{
					callback(false);
				}
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }

		void Authenticate(Action<bool> callback);
	}

	public interface IAchievement
	{
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
		}
	}
}
