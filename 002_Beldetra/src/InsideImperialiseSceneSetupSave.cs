/*
 * Scene setup save data whose _playerState field picks one of seven named player positions.
 */
using UnityEngine;

public class InsideImperialiseSceneSetupSave : SceneSetupSave
{
	public enum PlayerState
	{
		StartingPlace,
		Kitchen,
		Bedroom,
		LivingRoom,
		Corridor,
		Bridge,
		CockpitChair
	}

	public PlayerState _playerState;

	public InsideImperialiseSceneSetupSave ()
	{

	}
}
