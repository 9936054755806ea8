// Stands in for the engine's UnityEngine.Social and its SocialPlatforms interfaces: a plain sign-in
// stand-in with one local user, whom Authenticate signs in. Progress reported while the user is signed
// in is kept for the session (a report before sign-in calls back false) and LoadAchievements answers
// the achievements kept; nothing is sent anywhere.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		internal static readonly List<KeyValuePair<string, double>> reportedProgress = new List<KeyValuePair<string, double>>();

		static readonly LocalUser user = new LocalUser();

		public static ILocalUser localUser { get { return user; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reportedProgress.Add(new KeyValuePair<string, double>(achievementID, progress));
			if (user.authenticated && !user.achievements.ContainsKey(achievementID))
			{
				user.achievements.Add(achievementID, new Achievement());
			}
			if (callback != null)
			{
				callback(user.authenticated);
			}
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			if (callback != null)
			{
				callback(new List<IAchievement>(user.achievements.Values).ToArray());
			}
		}

		public static void ShowAchievementsUI()
		{
		}

		internal static void reset()
		{
			reportedProgress.Clear();
			user.authenticated = false;
			user.achievements.Clear();
		}

		class LocalUser : ILocalUser
		{
			internal readonly Dictionary<string, IAchievement> achievements = new Dictionary<string, IAchievement>();

			public bool authenticated { get; internal set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				if (callback != null)
				{
					callback(true);
				}
			}
		}

		class Achievement : IAchievement
		{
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
