/*
 * Turns this object's renderer on or off from the room signals for VisibleRooms, and leaves the
 * object itself active. Show and Hide can fire before OnAwake has fetched the renderer. In that
 * case they only store the wanted state in _showWhenAwake, and OnAwake then hides the renderer
 * unless a Show came first.
 */
using UnityEngine;
using Beldetra.Common;
using Calratec.Attributes;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Beldetra.InsideImperialise
{
	/// <summary>
	/// RequireComponent makes sure the GetComponent call in OnAwake finds a renderer.
	/// </summary>
	[RequireComponent(typeof(Renderer))]
	public class InsideImperialiseRoomOcculision : View
	{
		[Inject]
		public IOcclusionModel OcclusionModel { get; set; }

		[SerializeField]
		[EnumFlag]
		public Rooms VisibleRooms;

		private SignalHandler _signalHandler;
		private Renderer _renderer;

		private bool _showWhenAwake;

		public InsideImperialiseRoomOcculision ()
		{
		}

		protected override void OnAwake ()
		{
			_renderer = GetComponent<Renderer> ();
			if (!_showWhenAwake) {
				Hide ();
			}
		}

		[PostConstruct]
		public void OnConstruct ()
		{
			_signalHandler = new SignalHandler ();
			_signalHandler.AddActionToSignals (Show, OcclusionModel.GetOnShowSignals (VisibleRooms).ToArray ());
			_signalHandler.AddActionToSignals (Hide, OcclusionModel.GetOnHideSignals (VisibleRooms).ToArray ());
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			if (_signalHandler != null) {
				_signalHandler.RemoveAll ();
			}
		}


		void Show ()
		{
			if (_renderer != null) {
				_renderer.enabled = true;
			} else { 
				_showWhenAwake = true; 
			}
		}

		void Hide ()
		{
			if (_renderer != null) {
				_renderer.enabled = false;
			} else {
				_showWhenAwake = false;
			}
		}
	}
}
