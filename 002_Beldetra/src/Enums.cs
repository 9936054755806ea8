/// <summary>
/// Global enums for locations, achievement IDs on two platforms, player level states, saver
/// progress codes, suspension parts and Xbox dialog state. The two achievement enums give explicit
/// numbers, and these differ between them for the same achievement.
/// </summary>
public enum Location
{
	LandingZone,
	NomansLand
}
/// <summary>
/// Numbered from 1, so GameOver is 25. The same name can carry another number in
/// SteamAchievementID, for example Sadist is 3 here and 4 there, so map between the two by name,
/// not by casting.
/// </summary>
public enum PS4AchievementID
{
	EveryBreathYou = 1,
	GravitySimSwitch,
	Sadist,
	Detonators,
	SharingIsCaring,
	CallAutoglass,
	Clippy,
	CarefulNow,
	CantBelieve,
	CardioBruh,
	WhataThrill,
	LegBreaker,
	ShesBehindYou,
	Premium,
	Geology,
	Heyayayay,
	DamnYouAll,
	Schrodingers,
	Lullaby,
	NailedIt,
	MasterOfUnlocking,
	CheeseSir,
	Bubbles,
	OneSmallStep,
	GameOver
}
public enum PlayerLevelState
{
	Normal,
	Intro,
	TeaSpill,
	CockpitSitting,
	SittingSofa,
	Treadmill,
	RoverBritishMotor,
	RoverGermanMotor,
	StartOutsideImperialise,
	EnterImperialise,
	StartOutsideImperialiseFirstTime
}
/// <summary>
/// Loading codes run 1 to 4 and saving codes 5 to 8. Each odd value means in progress and the even
/// value after it marks completion, for example SynchronousSaving 7 then SynchronousSaveComplete 8.
/// </summary>
public enum SaverStats
{
	NotRun = 0,
	AsynchronousLoading = 1,										/// Saver is actively loading 
	AsynchronousLoadComplete = 2,								/// Saver finished loading
	SynchronousLoading = 3,											/// Saver is actively loading, long delay expected
	SynchronousLoadComplete = 4,								/// Saver finished loading
	AsyncronousSaving = 5,											/// Asynchronous save
	AsyncronousSaveComplete = 6,								/// Saver finished saving
	SynchronousSaving = 7,											/// Long delay
	SynchronousSaveComplete = 8,								/// Saving complete
}
public enum SteamAchievementID
{
	HMSA_OneSmallStep = 1,
	HMSA_EveryBreathYou = 2,
	HMSA_GravitySimSwitch, //3
	HMSA_Sadist, //4
	HMSA_Detonators, //5
	HMSA_SharingIsCaring, //6
	HMSA_CallAutoglass, //7
	HMSA_Clippy, //8
	HMSA_CarefulNow, //9
	HMSA_CantBelieve, //10
	HMSA_CardioBruh, //11
	HMSA_WhataThrill, //12
	HMSA_LegBreaker, //13
	/// <summary>
	/// The explicit 15 restarts the count after LegBreaker's 13, so no member has the value 14.
	/// </summary>
	HMSA_ShesBehindYou = 15,
	HMSA_Premium, //16
	HMSA_Geology, //17
	HMSA_Heyayayay, //18
	HMSA_DamnYouAll, //19
	HMSA_Schrodingers, //20
	HMSA_Lullaby, //21
	HMSA_NailedIt, //22
	HMSA_MasterOfUnlocking, //23
	HMSA_CheeseSir, //24
	HMSA_Bubbles, //25
	HMSA_GameOver //26
}
public enum SuspensionComponent
{
	Damper,
	Spring,
	TargetPos
}
public enum XboxStates
{
	Normal,
	DialogOpen
}
