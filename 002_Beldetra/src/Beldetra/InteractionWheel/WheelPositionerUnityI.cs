/*
 * Moves a GUI-space interaction wheel onto the current destination. The owner transform's live
 * world position is mapped from a source camera onto _guiCamera, clamped on screen by
 * WheelPositioner and written to _transform. A next destination and a current destination are
 * kept, and SetCurrentDestinationToNextDestination promotes the next one to current. Init must run
 * after injection and after screenSize and _transform are set.
 */
using Calratec.Extensions;
using Calratec.InputManager.Model;
using Beldetra.Common;
using Beldetra.Story.Model;
using UnityEngine;
using UnityWrappers;
using strange.extensions.injector.api;

namespace Beldetra.InteractionWheel
{
	public class WheelPositionerUnityI : IWheelPositionerUnityI
	{
		private const int WHEEL_LOCAL_Z = 50;

		public IUnityCamera _guiCamera;
		/// <summary>
		/// Holds the last non-null value given to _nowDestination, which lets LateUpdate keep
		/// following it after the current destination is set to null.
		/// </summary>
		private WheelDesitination _lastNowDest;
		private WheelDesitination _nextDestination;
		private WheelDesitination _nowDest;
		public Transform _transform;
		public Transform PointerClickTransform;
		private WheelPositioner _wheelPositioner;
		public Vector2 screenSize;

		private UnityVars _unityVars = new UnityVars();
		private InteractionWheelId _wheelId;
		/// <summary>
		/// Holds the requested position before clamping, so IsWheelOnNowPosition still matches when
		/// the wheel is pushed back inside the screen.
		/// </summary>
		private Vector3 _currentSetPosition;
		private Vector3 _targetRawPos;
		private Vector3 _nowRawPos;

		[Inject]
		public IInputTypeModel TheInputType { get; set; }
		[Inject]
		public IStoryManager TheStoryManager { get; set; }

		private WheelDesitination _nowDestination
		{
			get { return _nowDest; }
			set
			{
				_nowDest = value;
				if (_nowDest != null)
				{
					_lastNowDest = value;
				}
			}
		}

		public void Init()
		{
			_wheelPositioner = new WheelPositioner(screenSize, TheStoryManager);
			// Both destinations start on _transform itself, so their owners are equal and
			// HasNewDestination stays false until SetNextDestination supplies a different owner.
			_nextDestination = new WheelDesitination(_transform);
			_nowDestination = new WheelDesitination(_transform);
		}

		public WheelDesitination GetNowDestination()
		{
			return _nowDestination;
		}

		public bool HasNewAndOldDestination()
		{
			return HasNewDestination();
		}

		public bool HasNewDestination()
		{
			// Example: a next destination owned by A with a null current gives true, a current
			// owned by B gives true, and a current owned by A gives false.
			bool hasBothDestinations = _nextDestination != null && _nowDestination == null;
			bool isUpdatingDestination = _nextDestination != null && _nowDestination != null && !_nowDestination.SameOwner(_nextDestination);

			return hasBothDestinations || isUpdatingDestination;
		}

		public void LateUpdate(IUnityCamera sourceCamera)
		{
			if (_lastNowDest != null)
			{
				Vector3 nowDestinationPosition = GetLastNowDestinationPosition(sourceCamera);
				SetWheelPosition(nowDestinationPosition);
			}
			if (_nowDestination != null)
			{
				Vector3 nowDestinationPosition = GetNowDestinationPosition(sourceCamera);
				SetWheelPosition(nowDestinationPosition);
			}
		}

		public void SetCurrentDestinationToNextDestination()
		{
			_nowDestination = _nextDestination;
		}

		public void SetNextDestination(WheelDesitination positionToShow)
		{
			_nextDestination = positionToShow;
			// With no current destination, UpdatePostition sees a new destination and places the
			// wheel on the next one right away, using the main camera as the source.
			if (_nowDestination == null)
			{
				// just to have movement as soon as posible
				UpdatePostition(UnityCameraExtension.ToUnity(UnityEngine.Camera.main));
			}
		}

		public void SetWheelPositionToWorldPoint(Vector3 worldPoint)
		{
			PointerClickTransform.position = worldPoint;
			// PointerClickTransform stays the owner and its position is read live, so moving it
			// later moves the wheel. Repeated clicks share this one owner and never count as a new
			// destination.
			SetNextDestination(new WheelDesitination(PointerClickTransform));
			SetCurrentDestinationToNextDestination();
		}

		public void UpdatePostition(IUnityCamera sourceCamera)
		{
			// Without a change of destination keep following the current one, if there is one.
			if (!HasNewDestination() && _nowDestination != null)
			{
				Vector3 nowDestinationPosition = GetNowDestinationPosition(sourceCamera);
				SetWheelPosition(nowDestinationPosition);
			}
			else
			{
				if (_nextDestination != null)
				{
					Vector3 nextDestinationPosition = GetNextDestinationPosition(sourceCamera);
					SetWheelPosition(nextDestinationPosition);
				}
			}
		}

		/// <summary>
		/// Reads the owner's current world position rather than the stored snapshot, so owner must
		/// be non-null.
		/// </summary>
		private Vector3 GetNextDestinationPosition(IUnityCamera sourceCamera)
		{
			IUnityCamera unityCamera = _guiCamera;
			return _nextDestination.owner.position.PositionOnAnotherCamera(sourceCamera, unityCamera);
		}

		private Vector3 GetNowDestinationPosition(IUnityCamera sourceCamera)
		{
			IUnityCamera unityCamera = _guiCamera;
			return _nowDestination.owner.position.PositionOnAnotherCamera(sourceCamera, unityCamera);
		}

		private Vector3 GetLastNowDestinationPosition(IUnityCamera sourceCamera)
		{
			IUnityCamera unityCamera = _guiCamera;
			return _lastNowDest.owner.position.PositionOnAnotherCamera(sourceCamera, unityCamera);
		}

		private InteractionWheelId WheelId
		{
			get
			{
				if (_wheelId == null)
				{
					_wheelId = Finder.FindMe<InteractionWheelId>();
				}

				return _wheelId;
			}
		}

		private void SetWheelTargetRawPosition(Vector3 position)
		{
			_targetRawPos = position;
		}

		private void SetWheelPosition(Vector3 position)
		{
			_nowRawPos = position;
			if (TheInputType.InputType != InputType.KeyboardAndMouse && WheelId.theWheelGameMachine.WheelOpen)
			{
			}
			// Makes a round trip through screen space so that WheelPositioner can clamp in pixels
			// before the result is converted back to a world point.
			Vector3 screenPos = _guiCamera.WorldToScreenPoint(position);
			Vector2 correctedPos = _wheelPositioner.GetCorrectedPosition(screenPos);
			position = _guiCamera.ScreenToWorldPoint(correctedPos);
			_transform.position = position;
			// The depth from the conversion is replaced by a fixed local z of WHEEL_LOCAL_Z under
			// the parent.
			_transform.localPosition = _transform.localPosition.SetZ(WHEEL_LOCAL_Z);
			_currentSetPosition = _nowRawPos;
		}

		public bool IsWheelOnNowPosition()
		{
			if (_nowDestination != null)
			{
				Debug.DrawRay(_nowDestination.position, Vector3.up * 10, Color.yellow);
				if (_nextDestination != null)
				{
					Debug.DrawRay(_nextDestination.position, Vector3.up * 10, Color.cyan);
				}
				// Uses the main camera as the source, as SetNextDestination does, and compares
				// against the unclamped _currentSetPosition with a tolerance of 0.001.
				return _currentSetPosition.CompareTo(GetNowDestinationPosition(UnityCameraExtension.ToUnity(UnityEngine.Camera.main)), 0.001f);
			}
			return false;
		}

		public void UpdateResolution()
		{
			// Needs Init to run first, because Init creates _wheelPositioner. The new size is
			// pushed only when CompareTo with 0.1 reports a change.
			if (!_unityVars.GetScreenSize().CompareTo(_wheelPositioner._screenSize, 0.1f))
			{
				_wheelPositioner.SetScreenSize(_unityVars.GetScreenSize());
			}
		}
	}
}
