// Stands in for the Steamworks.NET sample's SteamManager: the object that starts Steam; Steam is not running here, so Initialized stays false.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	static SteamManager s_instance;
	bool m_bInitialized;

	public static bool Initialized
	{
		get { return s_instance != null && s_instance.m_bInitialized; }
	}

	// Pumps the Steam callbacks; only once Steam started.
	public static void RunCallbacks()
	{
		if (Initialized)
		{
			SteamAPI.RunCallbacks();
		}
	}

	void Awake()
	{
		if (s_instance != null)
		{
			Destroy(gameObject);
			return;
		}
		s_instance = this;
		DontDestroyOnLoad(gameObject);
		m_bInitialized = SteamAPI.Init();
		if (!m_bInitialized)
		{
			Debug.LogError("[Steamworks.NET] SteamAPI.Init() failed: Steam is not running.");
		}
	}

	void OnDestroy()
	{
		if (s_instance != this)
		{
			return;
		}
		s_instance = null;
		if (m_bInitialized)
		{
			SteamAPI.Shutdown();
		}
	}
}
