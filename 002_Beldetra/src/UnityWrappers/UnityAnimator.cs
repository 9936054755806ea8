/*
 * Wraps a UnityEngine.Animator behind the IUnityAnimator interface, so callers can drive animation
 * through an interface rather than through the engine type directly. UnityAnimator holds one
 * animator reference and forwards its members to it, passing arguments and results through
 * unchanged. The exceptions are a few values converted into other wrapper interfaces by ToUnity
 * extensions: controller parameters, state info, bone and component transforms, and the game
 * object. Instances come only from CreateInstance, which turns a null animator into a null
 * wrapper; after that, every forwarding member assumes the held reference is set. The wrapper
 * keeps nothing besides that reference, so property reads go straight to the animator at the
 * moment of the call.
 */
using System;
using System.ComponentModel;
using System.Linq;
using UnityEngine;
using Object = System.Object;
using Component = UnityEngine.Component;

namespace UnityWrappers 
{
	/// <summary>
	/// Contract covering the animator's own surface plus the transform, game object and object
	/// members callers need; it also inherits IUnityBehaviour's members.
	/// </summary>
	public interface IUnityAnimator : IUnityBehaviour
	{
		#region Properties

		/// <summary>
		/// Exposes the engine animator itself for code that must hand it to engine APIs; assigning
		/// it retargets every forwarding member of the wrapper.
		/// </summary>
		UnityEngine.Animator TheAnimator { get; set; }

		bool isOptimizable { get; }
		bool isHuman { get; }
		bool hasRootMotion { get; }
		float humanScale { get; }
		Vector3 deltaPosition { get; }
		Quaternion deltaRotation { get; }
		Vector3 velocity { get; }
		Vector3 angularVelocity { get; }
		Vector3 rootPosition { get; set; }
		Quaternion rootRotation { get; set; }
		bool applyRootMotion { get; set; }
		bool linearVelocityBlending { get; set; }
		AnimatorUpdateMode updateMode { get; set; }
		bool hasTransformHierarchy { get; }
		float gravityWeight { get; }
		Vector3 bodyPosition { get; set; }
		Quaternion bodyRotation { get; set; }
		bool stabilizeFeet { get; set; }
		int layerCount { get; }
		/// <summary>
		/// Engine parameters come back as wrapper objects rather than AnimatorControllerParameter
		/// values.
		/// </summary>
		IUnityAnimatorControllerParameter[] parameters { get; }
		float feetPivotActive { get; set; }
		float pivotWeight { get; }
		Vector3 pivotPosition { get; }
		bool isMatchingTarget { get; }
		float speed { get; set; }
		Vector3 targetPosition { get; }
		Quaternion targetRotation { get; }
		AnimatorCullingMode cullingMode { get; set; }
		float playbackTime { get; set; }
		float recorderStartTime { get; set; }
		float recorderStopTime { get; set; }
		AnimatorRecorderMode recorderMode { get; }
		RuntimeAnimatorController runtimeAnimatorController { get; set; }
		Avatar avatar { get; set; }
		bool layersAffectMassCenter { get; set; }
		float leftFeetBottomHeight { get; }
		float rightFeetBottomHeight { get; }
		bool logWarnings { get; set; }
		bool isActiveAndEnabled { get; }
		bool fireEvents { get; set; }
		/// <summary>
		/// Transform and game object are returned as wrapper interfaces, not engine types.
		/// </summary>
		IUnityTransform transform { get; }
		IUnityGameObject gameObject { get; }
		string tag { get; set; }
		string name { get; set; }
		HideFlags hideFlags { get; set; }

		#endregion

		#region Methods

		float GetFloat(string name);
		float GetFloat(int id);
		void SetFloat(string name, float value);
		void SetFloat(string name, float value, float dampTime, float deltaTime);
		void SetFloat(int id, float value);
		void SetFloat(int id, float value, float dampTime, float deltaTime);
		bool GetBool(string name);
		bool GetBool(int id);
		void SetBool(string name, bool value);
		void SetBool(int id, bool value);
		int GetInteger(string name);
		int GetInteger(int id);
		void SetInteger(string name, int value);
		void SetInteger(int id, int value);
		void SetTrigger(string name);
		void SetTrigger(int id);
		void ResetTrigger(string name);
		void ResetTrigger(int id);
		bool IsParameterControlledByCurve(string name);
		bool IsParameterControlledByCurve(int id);
		Vector3 GetIKPosition(AvatarIKGoal goal);
		void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition);
		Quaternion GetIKRotation(AvatarIKGoal goal);
		void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation);
		float GetIKPositionWeight(AvatarIKGoal goal);
		void SetIKPositionWeight(AvatarIKGoal goal, float value);
		float GetIKRotationWeight(AvatarIKGoal goal);
		void SetIKRotationWeight(AvatarIKGoal goal, float value);
		Vector3 GetIKHintPosition(AvatarIKHint hint);
		void SetIKHintPosition(AvatarIKHint hint, Vector3 hintPosition);
		float GetIKHintPositionWeight(AvatarIKHint hint);
		void SetIKHintPositionWeight(AvatarIKHint hint, float value);
		void SetLookAtPosition(Vector3 lookAtPosition);
		void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight);
		void SetLookAtWeight(float weight, float bodyWeight, float headWeight);
		void SetLookAtWeight(float weight, float bodyWeight);
		void SetLookAtWeight(float weight);
		void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight);
		string GetLayerName(int layerIndex);
		int GetLayerIndex(string layerName);
		float GetLayerWeight(int layerIndex);
		void SetLayerWeight(int layerIndex, float weight);
		/// <summary>
		/// State info is wrapped, while transition and clip info below are returned as raw engine
		/// types.
		/// </summary>
		IUnityAnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex);
		IUnityAnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex);
		AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex);
		AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex);
		AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex);
		bool IsInTransition(int layerIndex);
		void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart,
			MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime);
		void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart,
			MatchTargetWeightMask weightMask, float startNormalizedTime);
		void InterruptMatchTarget(bool completeMatch);
		void InterruptMatchTarget();
		void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer);
		void CrossFadeInFixedTime(string stateName, float transitionDuration);
		void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer, float fixedTime);
		void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer, float fixedTime);
		void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer);
		void CrossFadeInFixedTime(int stateNameHash, float transitionDuration);
		void CrossFade(string stateName, float transitionDuration, int layer);
		void CrossFade(string stateName, float transitionDuration);
		void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime);
		void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime);
		void CrossFade(int stateNameHash, float transitionDuration, int layer);
		void CrossFade(int stateNameHash, float transitionDuration);
		void PlayInFixedTime(string stateName, int layer);
		void PlayInFixedTime(string stateName);
		void PlayInFixedTime(string stateName, int layer, float fixedTime);
		void PlayInFixedTime(int stateNameHash, int layer, float fixedTime);
		void PlayInFixedTime(int stateNameHash, int layer);
		void PlayInFixedTime(int stateNameHash);
		void Play(string stateName, int layer);
		void Play(string stateName);
		void Play(string stateName, int layer, float normalizedTime);
		void Play(int stateNameHash, int layer, float normalizedTime);
		void Play(int stateNameHash, int layer);
		void Play(int stateNameHash);
		void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime);
		IUnityTransform GetBoneTransform(HumanBodyBones humanBoneId);
		void StartPlayback();
		void StopPlayback();
		void StartRecording(int frameCount);
		void StopRecording();
		bool HasState(int layerIndex, int stateID);
		/// <summary>
		/// Gives the hash that the int-id and stateNameHash overloads in this interface expect.
		/// </summary>
		int StringToHash(string name);
		void Update(float deltaTime);
		void Rebind();
		void ApplyBuiltinRootMotion();

		#endregion
	}

	/// <summary>
	/// Forwarding implementation in which each member reads or writes the single _theAnimator
	/// field, so behaviour, defaults and exceptions come from the engine animator.
	/// </summary>
	public class UnityAnimator : IUnityAnimator
	{
		#region Fields

		/// <summary>
		/// The wrapper's only state, set by the constructor but replaceable through TheAnimator. No
		/// member null-checks it, so if it is set to null, any forwarding call throws; StringToHash
		/// does not read this field, so it is unaffected.
		/// </summary>
		private UnityEngine.Animator _theAnimator;

		#endregion


		#region Properties

		public UnityEngine.Animator TheAnimator
		{
			get
			{
				return _theAnimator;
			}
			// There is no validation here, unlike CreateInstance. Assigning another animator
			// redirects all later calls, and nothing else needs updating because the class caches
			// nothing derived from the old one.
			set
			{
				_theAnimator = value;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Private, so construction has to go through CreateInstance and its null check.
		/// </summary>
		private UnityAnimator(UnityEngine.Animator theAnimator)
		{
			TheAnimator = theAnimator;
		}

		#endregion


		#region Methods

		/// <summary>
		/// Factory used by the Animator ToUnity extension. For example, CreateInstance(null)
		/// returns null rather than a wrapper around nothing, so callers can test the result for
		/// null just as they would test the animator.
		/// </summary>
		public static IUnityAnimator CreateInstance(UnityEngine.Animator theAnimator)
		{
			// Calls the static object.Equals(object, object). It is true for two null references,
			// false when only one is null, and otherwise defers to the first argument's Equals
			// override, so any equality override on the engine type takes part in the decision.
			return !Equals(theAnimator, null) ? new UnityAnimator(theAnimator) : null;
		}

		#endregion

		#region Unity Animator Wrapping

		public bool isOptimizable
		{
			get
			{
				return _theAnimator.isOptimizable;
			}
		}

		public bool isHuman
		{
			get
			{
				return _theAnimator.isHuman;
			}
		}

		public bool hasRootMotion
		{
			get
			{
				return _theAnimator.hasRootMotion;
			}
		}

		public float humanScale
		{
			get
			{
				return _theAnimator.humanScale;
			}
		}

		/// <summary>
		/// Movement produced by root motion during the last evaluated frame, read live;
		/// deltaRotation is its rotational counterpart.
		/// </summary>
		public Vector3 deltaPosition
		{
			get
			{
				return _theAnimator.deltaPosition;
			}
		}

		public Quaternion deltaRotation
		{
			get
			{
				return _theAnimator.deltaRotation;
			}
		}

		public Vector3 velocity
		{
			get
			{
				return _theAnimator.velocity;
			}
		}

		public Vector3 angularVelocity
		{
			get
			{
				return _theAnimator.angularVelocity;
			}
		}

		public Vector3 rootPosition
		{
			get
			{
				return _theAnimator.rootPosition;
			}
			set
			{
				_theAnimator.rootPosition = value;
			}
		}

		public Quaternion rootRotation
		{
			get
			{
				return _theAnimator.rootRotation;
			}
			set
			{
				_theAnimator.rootRotation = value;
			}
		}

		/// <summary>
		/// When true, the engine moves the transform from root motion itself; with false,
		/// deltaPosition and deltaRotation can be read and applied by other code.
		/// </summary>
		public bool applyRootMotion
		{
			get
			{
				return _theAnimator.applyRootMotion;
			}
			set
			{
				_theAnimator.applyRootMotion = value;
			}
		}

		public bool linearVelocityBlending
		{
			get
			{
				return _theAnimator.linearVelocityBlending;
			}
			set
			{
				_theAnimator.linearVelocityBlending = value;
			}
		}

		/// <summary>
		/// Chooses when the engine evaluates this animator on its own (normal, physics or unscaled
		/// time); Update(float) below steps it explicitly regardless.
		/// </summary>
		public AnimatorUpdateMode updateMode
		{
			get
			{
				return _theAnimator.updateMode;
			}
			set
			{
				_theAnimator.updateMode = value;
			}
		}

		public bool hasTransformHierarchy
		{
			get
			{
				return _theAnimator.hasTransformHierarchy;
			}
		}

		public float gravityWeight
		{
			get
			{
				return _theAnimator.gravityWeight;
			}
		}

		public Vector3 bodyPosition
		{
			get
			{
				return _theAnimator.bodyPosition;
			}
			set
			{
				_theAnimator.bodyPosition = value;
			}
		}

		public Quaternion bodyRotation
		{
			get
			{
				return _theAnimator.bodyRotation;
			}
			set
			{
				_theAnimator.bodyRotation = value;
			}
		}

		public bool stabilizeFeet
		{
			get
			{
				return _theAnimator.stabilizeFeet;
			}
			set
			{
				_theAnimator.stabilizeFeet = value;
			}
		}

		/// <summary>
		/// Valid layerIndex arguments for the layer methods run from 0 to layerCount - 1; with 3
		/// layers that is 0, 1 and 2, and index 0 is the base layer.
		/// </summary>
		public int layerCount
		{
			get
			{
				return _theAnimator.layerCount;
			}
		}

		/// <summary>
		/// Builds a fresh array on every read. Each engine parameter goes through its ToUnity
		/// extension, which constructs a new wrapper, so two reads give distinct wrapper objects
		/// for the same parameter and comparing them by reference finds no match.
		/// </summary>
		public IUnityAnimatorControllerParameter[] parameters
		{
			get
			{
				// The Cast step only retypes the sequence, since ToUnity already returns the
				// interface type; a null engine entry would stay null in the result.
				var x =
					_theAnimator.parameters.Select(i => i.ToUnity()).Cast<IUnityAnimatorControllerParameter>().ToArray();
				return x;
			}
		}

		public float feetPivotActive
		{
			get
			{
				return _theAnimator.feetPivotActive;
			}
			set
			{
				_theAnimator.feetPivotActive = value;
			}
		}

		public float pivotWeight
		{
			get
			{
				return _theAnimator.pivotWeight;
			}
		}

		public Vector3 pivotPosition
		{
			get
			{
				return _theAnimator.pivotPosition;
			}
		}

		public bool isMatchingTarget
		{
			get
			{
				return _theAnimator.isMatchingTarget;
			}
		}

		/// <summary>
		/// Multiplier on playback rate: 1 is normal speed, 0.5 half speed and 2 double.
		/// </summary>
		public float speed
		{
			get
			{
				return _theAnimator.speed;
			}
			set
			{
				_theAnimator.speed = value;
			}
		}

		public Vector3 targetPosition
		{
			get
			{
				return _theAnimator.targetPosition;
			}
		}

		public Quaternion targetRotation
		{
			get
			{
				return _theAnimator.targetRotation;
			}
		}

		public AnimatorCullingMode cullingMode
		{
			get
			{
				return _theAnimator.cullingMode;
			}
			set
			{
				_theAnimator.cullingMode = value;
			}
		}

		/// <summary>
		/// Meaningful in playback mode: after StartPlayback, values between recorderStartTime and
		/// recorderStopTime scrub through the recorded buffer.
		/// </summary>
		public float playbackTime
		{
			get
			{
				return _theAnimator.playbackTime;
			}
			set
			{
				_theAnimator.playbackTime = value;
			}
		}

		public float recorderStartTime
		{
			get
			{
				return _theAnimator.recorderStartTime;
			}
			set
			{
				_theAnimator.recorderStartTime = value;
			}
		}

		public float recorderStopTime
		{
			get
			{
				return _theAnimator.recorderStopTime;
			}
			set
			{
				_theAnimator.recorderStopTime = value;
			}
		}

		public AnimatorRecorderMode recorderMode
		{
			get
			{
				return _theAnimator.recorderMode;
			}
		}

		/// <summary>
		/// Swapping the controller changes which parameters, layers and states the names, hashes
		/// and indices passed to the methods below refer to.
		/// </summary>
		public RuntimeAnimatorController runtimeAnimatorController
		{
			get
			{
				return _theAnimator.runtimeAnimatorController;
			}
			set
			{
				_theAnimator.runtimeAnimatorController = value;
			}
		}

		public Avatar avatar
		{
			get
			{
				return _theAnimator.avatar;
			}
			set
			{
				_theAnimator.avatar = value;
			}
		}

		public bool layersAffectMassCenter
		{
			get
			{
				return _theAnimator.layersAffectMassCenter;
			}
			set
			{
				_theAnimator.layersAffectMassCenter = value;
			}
		}

		public float leftFeetBottomHeight
		{
			get
			{
				return _theAnimator.leftFeetBottomHeight;
			}
		}

		public float rightFeetBottomHeight
		{
			get
			{
				return _theAnimator.rightFeetBottomHeight;
			}
		}

		public bool logWarnings
		{
			get
			{
				return _theAnimator.logWarnings;
			}
			set
			{
				_theAnimator.logWarnings = value;
			}
		}

		public bool fireEvents
		{
			get
			{
				return _theAnimator.fireEvents;
			}
			set
			{
				_theAnimator.fireEvents = value;
			}
		}

		#endregion

		#region Unity Behaviour Wrapping

		/// <summary>
		/// A disabled animator is not evaluated by the engine each frame.
		/// </summary>
		public bool enabled
		{
			get
			{
				return _theAnimator.enabled;
			}
			set
			{
				_theAnimator.enabled = value;
			}
		}

		/// <summary>
		/// True only when the component is enabled and its game object is active in the hierarchy,
		/// so it can be false while enabled is true.
		/// </summary>
		public bool isActiveAndEnabled
		{
			get
			{
				return _theAnimator.isActiveAndEnabled;
			}
		}

		#endregion

		#region Unity MonoBehaviour Wrapping

		/// <summary>
		/// Converted through the Transform ToUnity extension on each access; this class keeps no
		/// cached copy.
		/// </summary>
		public IUnityTransform transform
		{
			get
			{
				return _theAnimator.transform.ToUnity();
			}
		}

		/// <summary>
		/// Converted through the GameObject ToUnity extension on each access, also uncached here.
		/// </summary>
		public IUnityGameObject gameObject
		{
			get
			{
				return _theAnimator.gameObject.ToUnity();
			}
		}

		#endregion

		#region Unity Object Wrapping

		/// <summary>
		/// On a component, tag and name are those of its GameObject, so setting either here changes
		/// it for every component on that object.
		/// </summary>
		public string tag
		{
			get
			{
				return _theAnimator.tag;
			}
			set
			{
				_theAnimator.tag = value;
			}
		}

		public string name
		{
			get
			{
				return _theAnimator.name;
			}
			set
			{
				_theAnimator.name = value;
			}
		}

		public HideFlags hideFlags
		{
			get
			{
				return _theAnimator.hideFlags;
			}
			set
			{
				_theAnimator.hideFlags = value;
			}
		}

		#endregion

		#region Unity Animator Methods

		/// <summary>
		/// Parameter accessors come in name and hash pairs. The int overloads take a hash from
		/// StringToHash, which avoids hashing the string on every call, and any lookup failure for
		/// an unknown name or id is left to the engine.
		/// </summary>
		public float GetFloat(string name)
		{
			return _theAnimator.GetFloat(name);
		}

		public float GetFloat(int id)
		{
			return _theAnimator.GetFloat(id);
		}

		public void SetFloat(string name, float value)
		{
			_theAnimator.SetFloat(name, value);
		}

		/// <summary>
		/// Moves the parameter toward value instead of setting it outright, smoothing over dampTime
		/// seconds with deltaTime as the step, so it is meant to be called every frame with that
		/// frame's delta.
		/// </summary>
		public void SetFloat(string name, float value, float dampTime, float deltaTime)
		{
			_theAnimator.SetFloat(name, value, dampTime, deltaTime);
		}

		public void SetFloat(int id, float value)
		{
			_theAnimator.SetFloat(id, value);
		}

		public void SetFloat(int id, float value, float dampTime, float deltaTime)
		{
			_theAnimator.SetFloat(id, value, dampTime, deltaTime);
		}

		public bool GetBool(string name)
		{
			return _theAnimator.GetBool(name);
		}

		public bool GetBool(int id)
		{
			return _theAnimator.GetBool(id);
		}

		public void SetBool(string name, bool value)
		{
			_theAnimator.SetBool(name, value);
		}

		public void SetBool(int id, bool value)
		{
			_theAnimator.SetBool(id, value);
		}

		public int GetInteger(string name)
		{
			return _theAnimator.GetInteger(name);
		}

		public int GetInteger(int id)
		{
			return _theAnimator.GetInteger(id);
		}

		public void SetInteger(string name, int value)
		{
			_theAnimator.SetInteger(name, value);
		}

		public void SetInteger(int id, int value)
		{
			_theAnimator.SetInteger(id, value);
		}

		/// <summary>
		/// A trigger stays set until a transition consumes it; ResetTrigger clears one that has not
		/// been used yet.
		/// </summary>
		public void SetTrigger(string name)
		{
			_theAnimator.SetTrigger(name);
		}

		public void SetTrigger(int id)
		{
			_theAnimator.SetTrigger(id);
		}

		public void ResetTrigger(string name)
		{
			_theAnimator.ResetTrigger(name);
		}

		public void ResetTrigger(int id)
		{
			_theAnimator.ResetTrigger(id);
		}

		/// <summary>
		/// Lets a caller check, before writing a parameter, whether an animation curve drives it.
		/// </summary>
		public bool IsParameterControlledByCurve(string name)
		{
			return _theAnimator.IsParameterControlledByCurve(name);
		}

		public bool IsParameterControlledByCurve(int id)
		{
			return _theAnimator.IsParameterControlledByCurve(id);
		}

		/// <summary>
		/// The IK members act on humanoid avatars (see isHuman). A goal's position or rotation
		/// weight of 0 keeps the animated pose, 1 pins the limb fully to the goal, and 0.5 blends
		/// halfway.
		/// </summary>
		public Vector3 GetIKPosition(AvatarIKGoal goal)
		{
			return _theAnimator.GetIKPosition(goal);
		}

		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition)
		{
			_theAnimator.SetIKPosition(goal, goalPosition);
		}

		public Quaternion GetIKRotation(AvatarIKGoal goal)
		{
			return _theAnimator.GetIKRotation(goal);
		}

		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation)
		{
			_theAnimator.SetIKRotation(goal, goalRotation);
		}

		public float GetIKPositionWeight(AvatarIKGoal goal)
		{
			return _theAnimator.GetIKPositionWeight(goal);
		}

		public void SetIKPositionWeight(AvatarIKGoal goal, float value)
		{
			_theAnimator.SetIKPositionWeight(goal, value);
		}

		public float GetIKRotationWeight(AvatarIKGoal goal)
		{
			return _theAnimator.GetIKRotationWeight(goal);
		}

		public void SetIKRotationWeight(AvatarIKGoal goal, float value)
		{
			_theAnimator.SetIKRotationWeight(goal, value);
		}

		public Vector3 GetIKHintPosition(AvatarIKHint hint)
		{
			return _theAnimator.GetIKHintPosition(hint);
		}

		public void SetIKHintPosition(AvatarIKHint hint, Vector3 hintPosition)
		{
			_theAnimator.SetIKHintPosition(hint, hintPosition);
		}

		public float GetIKHintPositionWeight(AvatarIKHint hint)
		{
			return _theAnimator.GetIKHintPositionWeight(hint);
		}

		public void SetIKHintPositionWeight(AvatarIKHint hint, float value)
		{
			_theAnimator.SetIKHintPositionWeight(hint, value);
		}

		/// <summary>
		/// The look-at position only has an effect once a non-zero weight is given through one of
		/// the SetLookAtWeight overloads.
		/// </summary>
		public void SetLookAtPosition(Vector3 lookAtPosition)
		{
			_theAnimator.SetLookAtPosition(lookAtPosition);
		}

		/// <summary>
		/// The shorter overloads pass fewer weights and leave the rest to the engine's defaults;
		/// the five-argument form additionally forwards clampWeight.
		/// </summary>
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight)
		{
			_theAnimator.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight);
		}

		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight)
		{
			_theAnimator.SetLookAtWeight(weight, bodyWeight, headWeight);
		}

		public void SetLookAtWeight(float weight, float bodyWeight)
		{
			_theAnimator.SetLookAtWeight(weight, bodyWeight);
		}

		public void SetLookAtWeight(float weight)
		{
			_theAnimator.SetLookAtWeight(weight);
		}

		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight)
		{
			_theAnimator.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight, clampWeight);
		}

		public string GetLayerName(int layerIndex)
		{
			return _theAnimator.GetLayerName(layerIndex);
		}

		public int GetLayerIndex(string layerName)
		{
			return _theAnimator.GetLayerIndex(layerName);
		}

		public float GetLayerWeight(int layerIndex)
		{
			return _theAnimator.GetLayerWeight(layerIndex);
		}

		/// <summary>
		/// Blends the layer over the layers beneath it: 0 ignores it, 1 applies it fully, and 0.5
		/// mixes it halfway.
		/// </summary>
		public void SetLayerWeight(int layerIndex, float weight)
		{
			_theAnimator.SetLayerWeight(layerIndex, weight);
		}

		/// <summary>
		/// The engine returns a struct copy of the layer's current state, which is then wrapped.
		/// The wrapper does not change as playback continues, so it has to be fetched again to see
		/// new values.
		/// </summary>
		public IUnityAnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return _theAnimator.GetCurrentAnimatorStateInfo(layerIndex).ToUnity();
		}

		/// <summary>
		/// The next state only exists while the layer is transitioning, so pair this with
		/// IsInTransition.
		/// </summary>
		public IUnityAnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
		{
			return _theAnimator.GetNextAnimatorStateInfo(layerIndex).ToUnity();
		}

		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex)
		{
			return _theAnimator.GetAnimatorTransitionInfo(layerIndex);
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
		{
			return _theAnimator.GetCurrentAnimatorClipInfo(layerIndex);
		}

		public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex)
		{
			return _theAnimator.GetNextAnimatorClipInfo(layerIndex);
		}

		public bool IsInTransition(int layerIndex)
		{
			return _theAnimator.IsInTransition(layerIndex);
		}

		/// <summary>
		/// Aligns targetBodyPart with the given position and rotation over a slice of the current
		/// state; for example, start 0.1 and target 0.4 match between 10% and 40% of the clip.
		/// weightMask sets how strongly position and rotation are matched.
		/// </summary>
		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart,
			MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime)
		{
			_theAnimator.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime,
				targetNormalizedTime);
		}

		/// <summary>
		/// Leaves targetNormalizedTime to the engine's default.
		/// </summary>
		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart,
			MatchTargetWeightMask weightMask, float startNormalizedTime)
		{
			_theAnimator.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime);
		}

		/// <summary>
		/// With completeMatch true, the body part is put at the target at once; with false,
		/// matching stops where it is.
		/// </summary>
		public void InterruptMatchTarget(bool completeMatch)
		{
			_theAnimator.InterruptMatchTarget(completeMatch);
		}

		public void InterruptMatchTarget()
		{
			_theAnimator.InterruptMatchTarget();
		}

		/// <summary>
		/// Fixed-time cross-fades take transitionDuration in seconds, while the CrossFade overloads
		/// below take it relative to the state's length. For example, 0.25 here is a quarter
		/// second, but in CrossFade it is a quarter of the state.
		/// </summary>
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer)
		{
			_theAnimator.CrossFadeInFixedTime(stateName, transitionDuration, layer);
		}

		public void CrossFadeInFixedTime(string stateName, float transitionDuration)
		{
			_theAnimator.CrossFadeInFixedTime(stateName, transitionDuration);
		}

		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer, float fixedTime)
		{
			_theAnimator.CrossFadeInFixedTime(stateName, transitionDuration, layer, fixedTime);
		}

		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer, float fixedTime)
		{
			_theAnimator.CrossFadeInFixedTime(stateNameHash, transitionDuration, layer, fixedTime);
		}

		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer)
		{
			_theAnimator.CrossFadeInFixedTime(stateNameHash, transitionDuration, layer);
		}

		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration)
		{
			_theAnimator.CrossFadeInFixedTime(stateNameHash, transitionDuration);
		}

		public void CrossFade(string stateName, float transitionDuration, int layer)
		{
			_theAnimator.CrossFade(stateName, transitionDuration, layer);
		}

		public void CrossFade(string stateName, float transitionDuration)
		{
			_theAnimator.CrossFade(stateName, transitionDuration);
		}

		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime)
		{
			_theAnimator.CrossFade(stateName, transitionDuration, layer, normalizedTime);
		}

		public void CrossFade(int stateNameHash, float transitionDuration, int layer, float normalizedTime)
		{
			_theAnimator.CrossFade(stateNameHash, transitionDuration, layer, normalizedTime);
		}

		public void CrossFade(int stateNameHash, float transitionDuration, int layer)
		{
			_theAnimator.CrossFade(stateNameHash, transitionDuration, layer);
		}

		public void CrossFade(int stateNameHash, float transitionDuration)
		{
			_theAnimator.CrossFade(stateNameHash, transitionDuration);
		}

		/// <summary>
		/// Switches state without blending. fixedTime is a start offset in seconds, whereas Play's
		/// normalizedTime is a fraction, so 0.5 in Play starts halfway through the state.
		/// </summary>
		public void PlayInFixedTime(string stateName, int layer)
		{
			_theAnimator.PlayInFixedTime(stateName, layer);
		}

		public void PlayInFixedTime(string stateName)
		{
			_theAnimator.PlayInFixedTime(stateName);
		}

		public void PlayInFixedTime(string stateName, int layer, float fixedTime)
		{
			_theAnimator.PlayInFixedTime(stateName, layer, fixedTime);
		}

		public void PlayInFixedTime(int stateNameHash, int layer, float fixedTime)
		{
			_theAnimator.PlayInFixedTime(stateNameHash, layer, fixedTime);
		}

		public void PlayInFixedTime(int stateNameHash, int layer)
		{
			_theAnimator.PlayInFixedTime(stateNameHash, layer);
		}

		public void PlayInFixedTime(int stateNameHash)
		{
			_theAnimator.PlayInFixedTime(stateNameHash);
		}

		/// <summary>
		/// Overloads without a layer or time let the engine pick its defaults for them.
		/// </summary>
		public void Play(string stateName, int layer)
		{
			_theAnimator.Play(stateName, layer);
		}

		public void Play(string stateName)
		{
			_theAnimator.Play(stateName);
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			_theAnimator.Play(stateName, layer, normalizedTime);
		}

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			_theAnimator.Play(stateNameHash, layer, normalizedTime);
		}

		public void Play(int stateNameHash, int layer)
		{
			_theAnimator.Play(stateNameHash, layer);
		}

		public void Play(int stateNameHash)
		{
			_theAnimator.Play(stateNameHash);
		}

		/// <summary>
		/// Sets the body part and normalized time whose pose targetPosition and targetRotation
		/// report after the next evaluation.
		/// </summary>
		public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime)
		{
			_theAnimator.SetTarget(targetIndex, targetNormalizedTime);
		}

		/// <summary>
		/// Looks the bone up on a humanoid avatar and converts whatever the engine returns through
		/// the Transform ToUnity extension.
		/// </summary>
		public IUnityTransform GetBoneTransform(HumanBodyBones humanBoneId)
		{
			return _theAnimator.GetBoneTransform(humanBoneId).ToUnity();
		}

		/// <summary>
		/// Recorder order: call StartRecording, let frames run, then StopRecording, then
		/// StartPlayback and move playbackTime within the recorded range; StopPlayback returns to
		/// live evaluation.
		/// </summary>
		public void StartPlayback()
		{
			_theAnimator.StartPlayback();
		}

		public void StopPlayback()
		{
			_theAnimator.StopPlayback();
		}
		/// <summary>
		/// frameCount sets how many frames the recording buffer holds.
		/// </summary>
		public void StartRecording(int frameCount)
		{
			_theAnimator.StartRecording(frameCount);
		}

		public void StopRecording()
		{
			_theAnimator.StopRecording();
		}

		public bool HasState(int layerIndex, int stateID)
		{
			return _theAnimator.HasState(layerIndex, stateID);
		}

		/// <summary>
		/// Calls the static hash function and never reads _theAnimator. The result is the same for
		/// any wrapper, and it is the value the int overloads of the parameter, Play and CrossFade
		/// methods accept.
		/// </summary>
		public int StringToHash(string name)
		{
			return Animator.StringToHash(name);
		}

		/// <summary>
		/// Evaluates the animator right away, advancing it by deltaTime seconds, in addition to
		/// whatever evaluation the engine does on its own.
		/// </summary>
		public void Update(float deltaTime)
		{
			_theAnimator.Update(deltaTime);
		}

		/// <summary>
		/// Rebuilds the animator's bindings to its transform hierarchy, for use after that
		/// hierarchy has changed.
		/// </summary>
		public void Rebind()
		{
			_theAnimator.Rebind();
		}

		/// <summary>
		/// Lets custom root-motion code fall back to the engine's built-in application of
		/// deltaPosition and deltaRotation.
		/// </summary>
		public void ApplyBuiltinRootMotion()
		{
			_theAnimator.ApplyBuiltinRootMotion();
		}

		#endregion

		#region Unity Component Methods

		/// <summary>
		/// Component queries search from the animator's GameObject: its own components, or also
		/// children or parents. includeInactive extends the children and parents searches to
		/// inactive objects.
		/// </summary>
		public Component GetComponent(Type type)
		{
			return _theAnimator.GetComponent(type);
		}

		/// <summary>
		/// This overload looks the component up by its type name as a string.
		/// </summary>
		public Component GetComponent(string type)
		{
			return _theAnimator.GetComponent(type);
		}

		public Component GetComponentInChildren(Type t)
		{
			return _theAnimator.GetComponentInChildren(t);
		}

		public Component[] GetComponentsInChildren(Type t)
		{
			return _theAnimator.GetComponentsInChildren(t);
		}

		public Component[] GetComponentsInChildren(Type t, bool includeInactive)
		{
			return _theAnimator.GetComponentsInChildren(t, includeInactive);
		}

		public Component GetComponentInParent(Type t)
		{
			return _theAnimator.GetComponentInParent(t);
		}

		public Component[] GetComponentsInParent(Type t)
		{
			return _theAnimator.GetComponentsInParent(t);
		}

		public Component[] GetComponentsInParent(Type t, bool includeInactive)
		{
			return _theAnimator.GetComponentsInParent(t, includeInactive);
		}

		public Component[] GetComponents(Type type)
		{
			return _theAnimator.GetComponents(type);
		}

		public bool CompareTag(string tag)
		{
			return _theAnimator.CompareTag(tag);
		}

		/// <summary>
		/// The message methods invoke the named method on scripts of the animator's GameObject.
		/// SendMessageUpwards also reaches ancestors and BroadcastMessage also reaches descendants,
		/// and SendMessageOptions decides whether a missing receiver is reported as an error.
		/// </summary>
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			_theAnimator.SendMessageUpwards(methodName, value, options);
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			_theAnimator.SendMessageUpwards(methodName, value);
		}

		public void SendMessageUpwards(string methodName)
		{
			_theAnimator.SendMessageUpwards(methodName);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			_theAnimator.SendMessageUpwards(methodName, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			_theAnimator.SendMessage(methodName, value, options);
		}

		public void SendMessage(string methodName, object value)
		{
			_theAnimator.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName)
		{
			_theAnimator.SendMessage(methodName);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			_theAnimator.SendMessage(methodName, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			_theAnimator.BroadcastMessage(methodName, parameter, options);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			_theAnimator.BroadcastMessage(methodName, parameter);
		}

		public void BroadcastMessage(string methodName)
		{
			_theAnimator.BroadcastMessage(methodName);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			_theAnimator.BroadcastMessage(methodName, options);
		}

		/// <summary>
		/// Identifies the wrapped engine object, so two wrappers around one animator report the
		/// same ID even though they are different wrapper instances.
		/// </summary>
		public int GetInstanceID()
		{
			return _theAnimator.GetInstanceID();
		}

		#endregion
	}
}
