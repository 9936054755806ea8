/*
 * Shows or hides this game object as the player moves between the rooms chosen in VisibleRooms.
 * OnConstruct runs after injection and wires Show and Hide to the room signals that the occlusion
 * model returns. Until the first LateUpdate, both methods only record the wanted state in
 * _showOnStart. That first LateUpdate hides the object unless a Show arrived first, and from then
 * on Show and Hide switch the object's active state directly.
 */
using UnityEngine;
using Calratec.Attributes;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace Beldetra.InsideImperialise
{
	public class InsideImperialiseItemOcclusion : View
	{
		private SignalHandler _signalHandler;
		private bool _started;
		private bool _showOnStart;
		[SerializeField]
		[EnumFlag]
		public Rooms VisibleRooms;

		private List<PreserveAnimatorOnDisable> _animators = new List<PreserveAnimatorOnDisable> ();

		public InsideImperialiseItemOcclusion ()
		{
		}

		[Inject]
		public IOcclusionModel OcclusionModel { get; set; }

		protected override void OnAwake ()
		{
			var mine = GetComponent<PreserveAnimatorOnDisable> ();
			if (mine != null) {
				_animators.Add (mine);
			}
			// The true argument includes inactive children, so animators under parts that are
			// currently hidden are gathered too.
			_animators.AddRange (GetComponentsInChildren<PreserveAnimatorOnDisable> (true));
		}

		void LateUpdate ()
		{
			if (!_started) {
				_started = true;
				if (!_showOnStart) {
					Hide ();
				}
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
			if (!_started) {
				_showOnStart = true;
			} else {
				gameObject.SetActive (true);
			}
		}

		void Hide ()
		{
			if (!_started) {
				_showOnStart = false;
			} else {
				// A snapshot is taken only while the object is active, so a repeat Hide does not
				// record animators that are already off.
				if (gameObject.activeSelf) {
					foreach (PreserveAnimatorOnDisable animator in _animators) {
						animator.OnAnimDisable ();
					}
				}
				gameObject.SetActive (false);
			}
		}
	}
}
