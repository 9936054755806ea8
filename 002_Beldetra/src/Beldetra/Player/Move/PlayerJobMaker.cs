/*
 * Chains player jobs fluently. Each builder method appends a task, action or coroutine to the
 * player's job manager with its += operator and returns this for chaining. Start launches whatever
 * was queued, and Clear empties the queue first.
 */
using System;
using System.Collections;
using Calratec;
using UnityEngine;

namespace Beldetra.Player.Move
{
    public class PlayerJobMaker : ActorJobMaker
    {
        private readonly PlayerMove _playerMove;
        private PlayerJobManager _jobMan;
        
        public PlayerJobMaker(PlayerMove playerMove)
        {
            _playerMove = playerMove;
            // The manager reference is cached once from the PlayerMove given at construction.
            _jobMan = _playerMove.TheJobManager;
        }

        public PlayerJobMaker Clear()
        {
            _jobMan.ClearJob();
            return this;
        }

        public PlayerJobMaker AutoMove(Transform destination)
        {
            // The auto-move task comes from the player signals for the given destination.
            _jobMan += _playerMove.ThePlayerSignals.AutoMoveTask(destination);
            return this;
        }

        public PlayerJobMaker AutoPosition()
        {
            _jobMan += _playerMove.ThePlayerSignals.AutoPositionTask();
            return this;
        }

        public PlayerJobMaker DoAction(Action theAction)
        {
            _jobMan += theAction;
            return this;
        }

        public void Start()
        {
            _jobMan.StartJob();
        }

        public PlayerJobMaker Run(IEnumerator theEnumerator)
        {
            _jobMan += theEnumerator;
            return this;
        }
    }
}
