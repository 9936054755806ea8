// Stands in for Steamworks.NET's EResult: the outcome a Steam callback reports.
namespace Steamworks
{
	public enum EResult
	{
		k_EResultOK = 1,
		k_EResultFail = 2,
		k_EResultNoConnection = 3
	}
}
