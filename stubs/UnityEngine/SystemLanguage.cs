// Stands in for the engine's UnityEngine.SystemLanguage: the languages the game looks for.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		English,
		French,
		German,
		Italian,
		Spanish,
		Unknown
	}
}
