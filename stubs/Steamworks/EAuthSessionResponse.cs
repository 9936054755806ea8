// Stands in for Steamworks.NET's EAuthSessionResponse: the answer to an auth ticket check.
namespace Steamworks
{
	public enum EAuthSessionResponse
	{
		k_EAuthSessionResponseOK = 0,
		k_EAuthSessionResponseUserNotConnectedToSteam = 1,
		k_EAuthSessionResponseNoLicenseOrExpired = 2
	}
}
