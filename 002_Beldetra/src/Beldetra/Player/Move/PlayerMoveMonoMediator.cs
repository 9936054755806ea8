/*
 * Strange IoC mediator for PlayerMoveMono. It receives the view by injection and adds no behaviour
 * on registration.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using BGLog = BGLogging.BGLog;
using Calratec;
using Calratec.ValueObjects;

namespace Beldetra.Player.Move
{
    public class PlayerMoveMonoMediator : Mediator
    {
        [Inject]
        public PlayerMoveMono view { get; set; }
        public override void OnRegister()
        {}
    }
}
