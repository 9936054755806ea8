/*
 * Watches another Animator's named state on a given layer. Once per visit, when that state's
 * normalized time passes a threshold, it applies a configured action to this object's Animator.
 * The action fires a trigger, sets a bool, eases a float over time, or copies a target transform's
 * position and rotation.
 */
using Calratec;
using UnityEngine;

[RequireComponent(typeof (Animator))]
public class SetAnimatorProperty : MonoBehaviour
{	
	public Animator TriggerAnimator;
	
	public string TriggerAnimationName;
	public int TriggerLayer = 0;
	public float TriggerNormalizedTime;
	
	private Animator _animator;

	public string PropertyName;
	
	public AnimationPropertyType PropertyType;
	
	[HideInInspector]
	public bool _boolValue;
	[HideInInspector]
	public float _floatValue;
	[HideInInspector]
	public float _floatLerpTime;
	[HideInInspector]
	public Transform _position;
		
	private float _floatTarget
	{
		get
		{
			return _finalValue;
		}
		set
		{
			// Assigning a target restarts the ease from the parameter's current value.
			_lerping = true;
			_initalValue = _floatProperty;
			_finalValue = value; 
			_time = 0;
		}
	}
	
	private float _floatProperty 
	{
		get
		{
			if (PropertyType == AnimationPropertyType.Float)
				return _animator.GetFloat(PropertyName);
			
			return 0f;
		}
		set
		{
			if (PropertyType == AnimationPropertyType.Float)
				_animator.SetFloat(PropertyName, value);
		}
	}
	
	private bool _lerping;
	private float _initalValue;
	private float _finalValue;
	private float _time;
	
	public void SetProperty()
	{
		if (PropertyType == AnimationPropertyType.Trigger)
		{
			_animator.ResetTrigger(PropertyName);
			_animator.SetTrigger(PropertyName);
		}
		else if (PropertyType == AnimationPropertyType.Bool)
			_animator.SetBool(PropertyName, _boolValue);
		else if (PropertyType == AnimationPropertyType.Float)
			_floatTarget = _floatValue;
		else if (PropertyType == AnimationPropertyType.Position)
		{
			transform.position = _position.position;
			transform.rotation = _position.rotation;
		}
	}
	
	void Start()
	{
		// SetProperty and the float ease rely on this Animator, which is only assigned here.
		_animator = GetComponent<Animator>();
	
		if (TriggerAnimator == null)
		{
			Debug.LogError("No trigger animator set on: " + this.name);
		}
		
		if (string.IsNullOrEmpty(TriggerAnimationName))
		{
			Debug.LogError("No trigger animation name set on: " + this.name);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (TriggerAnimator != null)
		{
			AnimatorStateInfo stateInfo = CurrentState;
		
			if (stateInfo.IsName(TriggerAnimationName))
			{
				// fired stays set while the state keeps playing, so a looping state whose
				// normalized time keeps rising fires only once; leaving the state clears it for
				// the next visit.
				if (!fired && stateInfo.normalizedTime > TriggerNormalizedTime)
				{
					fired = true;
					SetProperty();
				}
			}
			else
			{
				fired = false;
			}
		}
		
		if (PropertyType == AnimationPropertyType.Float && _lerping)
		{
			_time += Time.deltaTime;
			
			if (_floatLerpTime > 0)
			{
				// Example: easing from 0 toward 1 with a 2-second lerp time, after 0.5 seconds
				// lerpV is 0.25 and the parameter is 0.25; a lerp time of zero or less snaps
				// straight to the target.
				float lerpV = _time / _floatLerpTime;
				
				if (lerpV < 1)
					_floatProperty = Mathf.Lerp(_initalValue, _floatTarget, lerpV);
				else
				{
					_lerping = false;
					_floatProperty = _floatTarget;
				}
			}
			else
			{
				_lerping = false;
				_floatProperty = _floatTarget;
			}
		}
	}
	
	private bool fired;
	
	#region AnimatorStates
	
	public AnimatorStateInfo CurrentState
	{
		get
		{
			// During a transition into the watched state, the next state's info is returned, so
			// the threshold can be crossed while the blend is still running.
			if (TriggerAnimator.IsInTransition(TriggerLayer))
			{
				if (TriggerAnimator.GetNextAnimatorStateInfo(TriggerLayer).IsName(TriggerAnimationName))
				{
					return TriggerAnimator.GetNextAnimatorStateInfo(TriggerLayer);
				}
			}
			
			return TriggerAnimator.GetCurrentAnimatorStateInfo(TriggerLayer);
		}
	}
	#endregion
}
