/*
 * Decides when the player plays idle animations and quick looks. When the player is in the intro
 * or not in the normal wheel state, the timer and idle parameter are reset and the state goes to
 * DoNothing. During dialogue nothing changes, so the timer is held. Otherwise a state is picked,
 * and idle time builds up by deltaTime. After 8 seconds, a quick look dispatches QuickExamine,
 * moves to LoopIdle and restarts the timer; any other state writes a random idle index to the
 * animator every frame.
 */
using System;
using Calratec;
using Beldetra.Common;
using UnityEngine;


namespace Beldetra.Player.Move
{
    public class IdleAnimationSetterHandler
    {
        /// <summary>
        /// Seconds of build-up before an idle variant or quick examine is triggered.
        /// </summary>
        public const float IDLE_MAX_TIME = 8;
        const int MAX_IDLE_SELECTION_INDEX = 5;
        private readonly IEnglishAnimatorParams _theAnimatorDriver;
        private readonly Beldetra.InteractionWheel.IWheelGameMachine _wheelGameMachine;
        private readonly Calratec.Dialog.IDialogueModel _dialogueModel;
        private readonly InteractionWheelSignals _iwSignals;
        private readonly IPlayerHeadMove _headMove;
        private float _idleTime;
        IdleAnimState state = IdleAnimState.DoNothing;
        public IdleAnimationSetterHandler(IEnglishAnimatorParams theAnimatorDriver
            , Beldetra.InteractionWheel.IWheelGameMachine wheelGameMachine
            , Calratec.Dialog.IDialogueModel dialogueModel
            , InteractionWheelSignals iwSignals
            , IPlayerHeadMove headMove
            )
        {
            _theAnimatorDriver = theAnimatorDriver;
            _wheelGameMachine = wheelGameMachine;
            _dialogueModel = dialogueModel;
            _iwSignals = iwSignals;
            _headMove = headMove;
        }

        public bool InIntro
        {
            get;
            set;
        }

        public int GetIdleRandom()
        {
            // Random.Range with ints excludes the maximum, so this level yields 1 to 3 and other
            // levels yield 1 to 4.
            if (Loader.LevelNames.Is(Loader.Levels.OutsideImperialise))
            {
                return UnityEngine.Random.Range(1, (MAX_IDLE_SELECTION_INDEX - 1));
            }

            return UnityEngine.Random.Range(1, MAX_IDLE_SELECTION_INDEX);
        }

        public float GetIdleTime()
        {
            return _idleTime;
        }

        public void OnInit()
        {
            _idleTime = 0;
            _theAnimatorDriver.IdleRandom = 0;
        }

        public void OnUpdate(float deltaTime)
        {




            if (!InIntro && _wheelGameMachine.PlayerNormal)
            {
                // While dialogue plays, neither the timer nor the state is touched, so idle time
                // resumes from where it was.
                if (!_dialogueModel.IsPlaying)
                {

                    // With the wheel button inactive, the state is forced to PlayIdle, even out of
                    // LoopIdle.
                    if (_wheelGameMachine.ButtonActive == false)
                    {
                        state = IdleAnimState.PlayIdle;
                    }
                    else
                    {
                        // LoopIdle is left unchanged while the button is active, so after a quick
                        // examine the handler keeps writing idle variants at each later 8 second
                        // mark rather than looking again.
                        if (state == IdleAnimState.DoNothing || state == IdleAnimState.PlayIdle || state == IdleAnimState.PlayQuickLook)
                        {
                            if (_headMove.HasTarget == false)
                            {
                                state = IdleAnimState.PlayIdle;
                            }
                            else
                            {
                                state = IdleAnimState.PlayQuickLook;
                            }
                        }
                    }


                    // A new random index is drawn on every call, so after the threshold IdleRandom
                    // can change every frame.
                    OnUpdate(deltaTime, GetIdleRandom());
                }
            }
            else
            {
                // Zeroing both the timer and IdleRandom means the 8 second wait restarts fully
                // once the player returns to normal.
                OnInit();
                state = IdleAnimState.DoNothing;
            }
        }


        public void OnUpdate(float deltaTime, int idleRandom)
        {
            _idleTime += deltaTime;

            if (_idleTime >= IDLE_MAX_TIME)
            {

                if (state == IdleAnimState.PlayQuickLook)
                {
                    state = IdleAnimState.LoopIdle;
                    _iwSignals.QuickExamine.Dispatch();
                    // Restarts the 8 second wait and clears IdleRandom after the quick examine has
                    // been signalled.
                    OnInit();
                }
                else
                {
                    _theAnimatorDriver.IdleRandom = idleRandom;
                }

            }
        }
    }

    }
