/*
 * Forwards camera-zone trigger events from CinemaCharacterView to the EnterCameraZone and
 * ExitCameraZone signals, passing each collider through unchanged.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.mediation.impl;
using strange.extensions.command.api;
using UnityEngine;
using Beldetra.Assets.IoC.Cinema._View;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaCharacterMediator : Mediator 
    {
        [Inject]
        public CinemaCharacterView view { get; set; }
        [Inject]
        public EnterCameraZone enterCameraZone { get; set; }
        [Inject]
        public ExitCameraZone exitCameraZone { get; set; }

        /// <summary>
        /// The view raises these signals only for colliders carrying the camera tag, so every
        /// dispatch here is a camera zone.
        /// </summary>
        public override void OnRegister()
        {
            view.EnterZone.AddListener(OnEnterZone);
            view.ExitZone.AddListener(OnExitZone);
        }

        public void OnEnterZone(Collider collider)
        {
            enterCameraZone.Dispatch(collider);
        }

        public void OnExitZone(Collider collider)
        {
            exitCameraZone.Dispatch(collider);
        }
    }
}
