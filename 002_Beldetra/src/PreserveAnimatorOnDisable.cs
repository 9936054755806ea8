/*
 * Keeps an animator's state while its object is deactivated and re-enabled. OnAnimDisable, called
 * before deactivation, records the layer-0 state and the value of each bool, float and int
 * parameter. OnEnable replays that state at the saved normalized time, restores the parameters and
 * clears the record. Trigger parameters are neither stored nor restored.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreserveAnimatorOnDisable : MonoBehaviour
{
	private class AnimParam
	{
		public AnimatorControllerParameterType type;
		public string paramName;
		private System.Object data;

		public AnimParam (Animator anim, string paramName, AnimatorControllerParameterType type)
		{
			this.type = type;
			this.paramName = paramName;

			switch (type) {
			case AnimatorControllerParameterType.Bool:
				this.data = anim.GetBool (paramName);
				break;
			case AnimatorControllerParameterType.Float:
				this.data = anim.GetFloat (paramName);
				break;
			case AnimatorControllerParameterType.Int:
				this.data = anim.GetInteger (paramName);
				break;
			}
		}

		public System.Object getData ()
		{
			return data;
		}
	}

	private Animator anim;
	List<AnimParam> parms = new List<AnimParam> ();

	private AnimatorStateInfo _stateInfo;

	/// <summary>
	/// anim is set in Start, which runs after the first OnEnable, so that first OnEnable returns
	/// early.
	/// </summary>
	void Start ()
	{
		anim = GetComponent<Animator> ();
	}
	
	public void OnAnimDisable ()
	{
		if (anim == null) {
			return;
		}
		_stateInfo = anim.GetCurrentAnimatorStateInfo (0);
		for (int i = 0; i < anim.parameters.Length; i++) {
			var ourParam = anim.parameters [i];
			var newAnimParam = new AnimParam (anim, ourParam.name, ourParam.type);
			parms.Add (newAnimParam);
		}
	}

	void OnEnable ()
	{
		if (anim == null) {
			return;
		}
		anim.Play (_stateInfo.fullPathHash, 0, _stateInfo.normalizedTime);
		foreach (var param in parms) {

			switch (param.type) {
			case AnimatorControllerParameterType.Int:
				anim.SetInteger (param.paramName, (int)param.getData ());
				break;
			case AnimatorControllerParameterType.Float:
				anim.SetFloat (param.paramName, (float)param.getData ());
				break;
			case AnimatorControllerParameterType.Bool:
				anim.SetBool (param.paramName, (bool)param.getData ());
				break;
			}
		}
		// Clearing means each snapshot is applied once, and a later OnAnimDisable starts again
		// from an empty list.
		parms.Clear ();
	}
}
