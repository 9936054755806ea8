/*
 * Base behaviour for a clickable cockpit object. Cursor and button events arrive through the
 * Curser and Interact methods and are republished as signals. A click is reported only when the
 * press is followed by a release without the cursor leaving, and moving while pressed emits mouse
 * deltas. Subclasses override Type, On and the virtual hooks, and use the protected helpers to
 * dispatch threat changes, camera shake and a delayed MumbleNo.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Scripts;
using HighlightingSystem;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class InteractableView : PauseableView, IInteractableObj
	{
		[Inject]
		public ChangeThreat changeThreat { get; set; }

		[Inject]
		public MumbleNo mumbleSignal { get; set; }

		[Inject]
		public AddCameraShake addCameraShakeSignal { get; set; }

		public Highlighter _highlightableObject;

		public Transform interactPosition;
		public bool isHoldable;

		private bool interactDown;
		private Vector3 lastPosition;

		private Signal _onInteract = new Signal();
		public Signal onInteract { get { return _onInteract; } }
		private Signal _onInteractDown = new Signal();
		public Signal onInteractDown { get { return _onInteractDown; } }
		private Signal _onInteractUp = new Signal();
		public Signal onInteractUp { get { return _onInteractUp; } }

		public Transform AButtonPosition;


		private Signal _onCurserEnter = new Signal();
		public Signal onCurserEnter { get { return _onCurserEnter; } }
		private Signal _onCurserLeave = new Signal();
		public Signal onCurserLeave { get { return _onCurserLeave; } }
		private Signal<Vector3> _onCurserOver = new Signal<Vector3>();
		public Signal<Vector3> onCurserOver { get { return _onCurserOver; } }
		private Signal<Vector2> _onDrag = new Signal<Vector2>();
		public Signal<Vector2> onDrag { get { return _onDrag; } }


		public Transform HandPosition
		{
			get
			{
				return interactPosition;
			}
		}

		public virtual CockpitObjType Type
		{
			get
			{
				return CockpitObjType.Button;
			}
		}

		public virtual bool On { get { return true; } }

		protected override void OnStart()
		{
			// Seeds lastPosition so that the first drag delta is measured from the mouse position
			// at start.
			lastPosition = Input.mousePosition;
		}

		public bool IsHoldable()
		{
			return isHoldable;
		}

		public virtual void OnStartInteract()
		{

		}

		public virtual void InteractDown()
		{
			interactDown = true;
			onInteractDown.Dispatch();
		}
		public virtual void InteractUp()
		{
			// onInteract fires only if a press was recorded and neither a release nor CurserLeave
			// has cleared it since. Otherwise only onInteractUp fires.
			if(interactDown)
			{
				onInteract.Dispatch();
			}
			interactDown = false;
			onInteractUp.Dispatch();
		}
		public virtual void InteractStay()
		{
		}
		public void CurserEnter()
		{
			Highlight();
			onCurserEnter.Dispatch();
		}
		public void CurserLeave()
		{
			Unhighlight();
			// Clearing the press here means a release after leaving is not a click and no drag
			// deltas are sent after re-entry.
			interactDown = false;
			onCurserLeave.Dispatch();
		}
		public void CurserOver(Vector3 position)
		{
			onCurserOver.Dispatch(position);

			if(interactDown)
			{
				// The delta is the screen-pixel movement since the last CurserOver: moving from
				// (100,200) to (110,195) sends (10,-5), with z dropped in the Vector2 conversion.
				onDrag.Dispatch(Input.mousePosition - lastPosition);
			}
			lastPosition = Input.mousePosition;
		}


		public virtual void Highlight()
		{
			if(_highlightableObject == null)
			{
				Debug.LogError("Missing highlighter on " + name);
				return;
			}
			_highlightableObject.ConstantOn(Color.white, .25f);
			highlighted = true;
		}
		public virtual void Unhighlight()
		{
			if (_highlightableObject == null)
			{
				Debug.LogError("Missing highlighter on " + name);
				return;
			}
			_highlightableObject.ConstantOff(.25f);
			highlighted = false;
		}
		private bool highlighted;
		public bool Highlighted
		{
			get
			{
				return highlighted;
			}
		}

		private float mumbleTimer;
		private float mumbleMaxTime;

		/// <summary>
		/// Adds up unpaused frame time in mumbleTimer and dispatches MumbleNo once it reaches the
		/// given time.
		/// </summary>
		protected System.Collections.IEnumerator PlayMumbleNo(float time)
		{
			mumbleMaxTime = time;
			while(mumbleTimer < mumbleMaxTime)
			{
				if(!paused)
				{
					mumbleTimer += Time.deltaTime;
				}
				yield return new WaitForEndOfFrame();
			}
			mumbleSignal.Dispatch();
		}

		protected void AddCameraShake(float strength)
		{
			addCameraShakeSignal.Dispatch(new CameraShakeValue(strength));
		}

		protected void AddCameraShake(float strength, float time)
		{
			addCameraShakeSignal.Dispatch(new CameraShakeValue(strength, time));
		}

		protected void IncreaseThreat(float amount)
		{
			changeThreat.Dispatch(amount);
		}

		protected void ReduceThreat(float amount)
		{
			// Sends the negated amount, so ReduceThreat(5) dispatches -5 on the same ChangeThreat
			// signal that IncreaseThreat uses.
			changeThreat.Dispatch(-amount);
		}
	}
}
