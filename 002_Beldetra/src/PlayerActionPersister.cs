/*
 * Saves and restores the player's pose in the current level's PlayerSave. Save copies the position
 * and Euler rotation from the player transform object when one exists. Load creates a PlayerSave
 * if it is missing and, when the file allows it, dispatches the saved pose. On the outside level,
 * a zero position is replaced by a fixed spawn point. PlayerSavePositionSet is dispatched after
 * either path.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec;
using Calratec.Extensions;
using Beldetra.Loader;
using Beldetra.Player;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using strange.extensions.signal.impl;
using UnityEngine;

public class PlayerActionPersister : ActionPersister
{
    [Inject]
    public GameSession Session { get; set; }

    /// <summary>
    /// Reads go through FileSave.NowLevel, which creates the current level's entry if it is
    /// missing.
    /// </summary>
    private PlayerSave ThePlayerSave
    {
        get { return Session.TheFile.NowLevel.Player; }
        set { Session.TheFile.NowLevel.Player = value; }
    }

    [Inject]
    public IPlayerMoveMono player { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public PlayerSavePositionSet PlayerSavePositionSet { get; set; }

    public override void Save()
    {
        var _playerTransform = ThePlayerSave.TheTransform;
        // With no player transform object, Save leaves the stored pose unchanged.
        if (player.GetPlayerTransformObject() != null)
        {
            _playerTransform.Position = player.GetPlayerTransformObject().TheTransform.position;
            _playerTransform.Rotation = player.GetPlayerTransformObject().TheTransform.rotation.ToEularAngle();
        }
    }

    public override void Load()
    {
        if (ThePlayerSave == null)
        {
            ThePlayerSave = new PlayerSave();
        }

        if (Session.TheFile.ShouldSetPlayerPositionFromSave)
        {
            var _playerTransform = ThePlayerSave.TheTransform;

            if (LevelNames.Is(Levels.OutsideImperialise))
            {
                // A fresh SerializableTransform holds all zeros, so a position within 1E-04 of
                // zero is treated as never saved and moved to the outside spawn point.
                if (_playerTransform.Position.CompareTo(Vector3.zero, 1E-04f))
                {
                    _playerTransform.Position = new Vector3(82.72f, 7.068f, 29.2f);
                }
            }

            ThePlayerSignals.SetTransform.Dispatch(_playerTransform.Position, _playerTransform.Rotation.ToQuaternion());
        }

        // This signal is sent even when the saved position is not applied.
        PlayerSavePositionSet.Dispatch();
    }
}
