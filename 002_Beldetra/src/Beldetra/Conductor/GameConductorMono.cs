using calratec.PlayerMove.PM9Volume;
using Beldetra.Common;
using Beldetra.Config;
using Beldetra.InteractiveItem;
using Beldetra.Model;
using Beldetra.Player;
using Beldetra.Refactored;
using UnityEngine;

namespace Beldetra.Conductor
{
    /// <summary>
    /// Scene-level view that sets the default frame rate on awake and can push the player back to
    /// the normal state.
    /// </summary>
    public class GameConductorMono : strange.extensions.mediation.impl.View
    {
        #region ..Constants

        private const string COLLIDER_TAG = "InteractiveMouseItem";

        #endregion

        #region ..Private Variables

        private static ControlType _controlType;

        private readonly FrameRateSetter _frameRateSetter = new FrameRateSetter();

        private string cheat = string.Empty;
        private bool disappearCheatBox = true;

        private SignalHandler _signalHandler;

        private bool _warpZoneOn;

        #endregion

        #region ..Public Variables

        [InspectorVar] public Texture2D ArrowCursor;

        [InspectorVar] public XmlConfigIO Configs;

        [InspectorVar] public Texture2D HandCursor;

        [InspectorVar] public UnityEngine.Camera Inv_Camera;

        [InspectorVar] public Transform InventoryItemHolding;

        #endregion

        #region ..Injects

        [Inject] public InventoryACAnimatorSignals InventoryOldAnimatorSignals { get; set; }

        [Inject] public EnglishAnimatorSignals ThePlayerAnimatorSignals { get; set; }

        [Inject] public PlayerSignals ThePlayerSignals { get; set; }

        #endregion

        #region ..Monobehaviour

        /// <summary>
        /// Only defers to the base view start, so injection and mediation setup still run.
        /// </summary>
        [UnityMessage]
        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Dispatching Normal through the player signals lets every listener on SetState react, not
        /// just this object.
        /// </summary>
        private void SetStateToNormal()
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
        }

        protected override void OnAwake()
        {
            // The base awake runs first so the view is registered before the frame rate is
            // changed.
            base.OnAwake();
            _frameRateSetter.SetToDefault();
        }

        #endregion
    }
}
