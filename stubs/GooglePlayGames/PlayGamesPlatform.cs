// Stands in for Google Play Games' PlayGamesPlatform: there is no Google Play here; Activate only makes the platform instance (Social stays the engine's, where nobody is signed in).
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform sInstance;

		PlayGamesPlatform()
		{
		}

		public static PlayGamesPlatform Instance
		{
			get { return sInstance ?? (sInstance = new PlayGamesPlatform()); }
		}

		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}
	}
}
