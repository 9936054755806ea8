// Stands in for the engine's UnityEngine.Animator: plain. It keeps the parameters it is given (by name
// hash), remembers the state last played or crossfaded to on each layer (by its short name, the
// placeholder's state of that name) and reports them back; it
// moves nothing. Only the clock of each current state runs: its normalized time grows by the frame's
// time times speed, a state lasting one second as no clip ships; and on layer 0 the placeholder
// controller's transitions are taken, by their trigger (which they use up), their bool (or its being
// false), their integer having a value, or at the end of the state. A bone is the transform under the
// animator named for it. The host can ask the base layer's state by name. Root motion: the base layer's
// state moves the root as its placeholder says (forward and turning by float parameters), which gives
// deltaPosition and deltaRotation; while applyRootMotion is on the transform takes them, unless a script
// of its object has OnAnimatorMove (which takes them over in the engine; the stand-in doesn't call it).
// A base layer's state entered switches on or off the objects under the animator that its placeholder
// names.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<int, AnimatorControllerParameter> parameterValues = new Dictionary<int, AnimatorControllerParameter>();
		readonly Dictionary<int, AnimatorStateInfo> layerStates = new Dictionary<int, AnimatorStateInfo>();
		readonly Dictionary<int, string> layerStateNames = new Dictionary<int, string>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		readonly Dictionary<int, Vector3> ikPositions = new Dictionary<int, Vector3>();
		readonly Dictionary<int, Quaternion> ikRotations = new Dictionary<int, Quaternion>();
		readonly Dictionary<int, float> ikPositionWeights = new Dictionary<int, float>();
		readonly Dictionary<int, float> ikRotationWeights = new Dictionary<int, float>();

		public Animator()
		{
			deltaRotation = Quaternion.identity;
			speed = 1f;
			fireEvents = true;
			logWarnings = true;
		}

		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (char c in name ?? "")
			{
				crc ^= (byte)c;
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
				}
			}
			return (int)~crc;
		}

		public bool isOptimizable { get { return false; } }
		public bool isHuman { get { return avatar != null && avatar.isHuman; } }
		/// <summary>
		/// Always false, unlike Unity, which reports true when the controller's clips carry root
		/// motion; the root motion Update gives here doesn't change it.
		/// </summary>
		public bool hasRootMotion { get { return false; } }
		public float humanScale { get { return 1f; } }
		public Vector3 deltaPosition { get; private set; }
		public Quaternion deltaRotation { get; private set; }
		/// <summary>
		/// Always zero, even while Update gives root motion, unlike Unity, where it follows the
		/// root motion.
		/// </summary>
		public Vector3 velocity { get { return Vector3.zero; } }
		public Vector3 angularVelocity { get { return Vector3.zero; } }
		public Vector3 rootPosition { get; set; }
		public Quaternion rootRotation { get; set; }
		public bool applyRootMotion { get; set; }
		public bool linearVelocityBlending { get; set; }
		public AnimatorUpdateMode updateMode { get; set; }
		public bool hasTransformHierarchy { get { return true; } }
		public float gravityWeight { get { return 0f; } }
		public Vector3 bodyPosition { get; set; }
		public Quaternion bodyRotation { get; set; }
		public bool stabilizeFeet { get; set; }
		/// <summary>
		/// Counts up to the highest layer ever played, at least one, unlike Unity, which takes the
		/// count from the controller's layers.
		/// </summary>
		public int layerCount { get { return layerStates.Count == 0 ? 1 : layerStates.Keys.Max() + 1; } }
		public float feetPivotActive { get; set; }
		public float pivotWeight { get { return 0.5f; } }
		public Vector3 pivotPosition { get { return transform.position; } }
		public bool isMatchingTarget { get; private set; }
		public float speed { get; set; }
		public Vector3 targetPosition { get; private set; }
		public Quaternion targetRotation { get; private set; }
		public AnimatorCullingMode cullingMode { get; set; }
		public float playbackTime { get; set; }
		public float recorderStartTime { get; set; }
		public float recorderStopTime { get; set; }
		public AnimatorRecorderMode recorderMode { get; private set; }
		RuntimeAnimatorController controller;

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return controller; }
			set
			{
				controller = value;
				if (value != null && value.defaultState != null)
				{
					Play(value.defaultState, 0, 0f);
				}
			}
		}
		public Avatar avatar { get; set; }
		public bool layersAffectMassCenter { get; set; }
		public float leftFeetBottomHeight { get { return 0f; } }
		public float rightFeetBottomHeight { get { return 0f; } }
		public bool logWarnings { get; set; }
		public bool fireEvents { get; set; }

		public AnimatorControllerParameter[] parameters
		{
			// Only parameters set so far exist, each made on its first Set call, unlike Unity,
			// which lists the controller's parameters.
			get { return parameterValues.Values.Select(p => p.copy()).ToArray(); }
		}

		public int parameterCount { get { return parameterValues.Count; } }

		AnimatorControllerParameter parameter(int id, AnimatorControllerParameterType type, string name)
		{
			AnimatorControllerParameter found;
			if (!parameterValues.TryGetValue(id, out found))
			{
				found = new AnimatorControllerParameter { name = name, type = type };
				found.nameHash = id;
				parameterValues[id] = found;
			}
			if (name != null && found.name == null)
			{
				found.name = name;
			}
			return found;
		}

		AnimatorControllerParameter known(int id)
		{
			AnimatorControllerParameter found;
			return parameterValues.TryGetValue(id, out found) ? found : null;
		}

		public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
		/// <summary>
		/// A parameter never set reads as 0 with no warning, where Unity logs that the parameter
		/// does not exist; the Bool and Integer getters below do the same.
		/// </summary>
		public float GetFloat(int id) { var p = known(id); return p == null ? 0f : p.defaultFloat; }
		public void SetFloat(string name, float value) { parameter(StringToHash(name), AnimatorControllerParameterType.Float, name).defaultFloat = value; }
		/// <summary>
		/// Sets the value at once, ignoring the damping, unlike Unity, which moves the parameter
		/// toward it over dampTime.
		/// </summary>
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
		public void SetFloat(int id, float value) { parameter(id, AnimatorControllerParameterType.Float, null).defaultFloat = value; }
		public void SetFloat(int id, float value, float dampTime, float deltaTime) { SetFloat(id, value); }

		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { var p = known(id); return p != null && p.defaultBool; }
		public void SetBool(string name, bool value) { parameter(StringToHash(name), AnimatorControllerParameterType.Bool, name).defaultBool = value; }
		public void SetBool(int id, bool value) { parameter(id, AnimatorControllerParameterType.Bool, null).defaultBool = value; }

		public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
		public int GetInteger(int id) { var p = known(id); return p == null ? 0 : p.defaultInt; }
		public void SetInteger(string name, int value) { parameter(StringToHash(name), AnimatorControllerParameterType.Int, name).defaultInt = value; }
		public void SetInteger(int id, int value) { parameter(id, AnimatorControllerParameterType.Int, null).defaultInt = value; }

		public void SetTrigger(string name) { parameter(StringToHash(name), AnimatorControllerParameterType.Trigger, name).defaultBool = true; }
		public void SetTrigger(int id) { parameter(id, AnimatorControllerParameterType.Trigger, null).defaultBool = true; }
		public void ResetTrigger(string name) { ResetTrigger(StringToHash(name)); }
		public void ResetTrigger(int id) { var p = known(id); if (p != null) { p.defaultBool = false; } }

		public bool IsParameterControlledByCurve(string name) { return false; }
		public bool IsParameterControlledByCurve(int id) { return false; }

		public Vector3 GetIKPosition(AvatarIKGoal goal) { Vector3 v; return ikPositions.TryGetValue((int)goal, out v) ? v : Vector3.zero; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[(int)goal] = goalPosition; }
		public Quaternion GetIKRotation(AvatarIKGoal goal) { Quaternion q; return ikRotations.TryGetValue((int)goal, out q) ? q : Quaternion.identity; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { ikRotations[(int)goal] = goalRotation; }
		public float GetIKPositionWeight(AvatarIKGoal goal) { float w; return ikPositionWeights.TryGetValue((int)goal, out w) ? w : 0f; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikPositionWeights[(int)goal] = value; }
		public float GetIKRotationWeight(AvatarIKGoal goal) { float w; return ikRotationWeights.TryGetValue((int)goal, out w) ? w : 0f; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeights[(int)goal] = value; }
		public Vector3 GetIKHintPosition(AvatarIKHint hint) { Vector3 v; return ikPositions.TryGetValue(100 + (int)hint, out v) ? v : Vector3.zero; }
		public void SetIKHintPosition(AvatarIKHint hint, Vector3 hintPosition) { ikPositions[100 + (int)hint] = hintPosition; }
		public float GetIKHintPositionWeight(AvatarIKHint hint) { float w; return ikPositionWeights.TryGetValue(100 + (int)hint, out w) ? w : 0f; }
		public void SetIKHintPositionWeight(AvatarIKHint hint, float value) { ikPositionWeights[100 + (int)hint] = value; }

		public Vector3 lookAtPosition { get; private set; }
		public float lookAtWeight { get; private set; }

		public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }
		public void SetLookAtWeight(float weight) { lookAtWeight = weight; }
		public void SetLookAtWeight(float weight, float bodyWeight) { lookAtWeight = weight; }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight) { lookAtWeight = weight; }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight) { lookAtWeight = weight; }
		public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight) { lookAtWeight = weight; }

		public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex; }
		/// <summary>
		/// Only the base layer's name is known and any other gives -1, unlike Unity, which looks
		/// the name up in the controller's layers.
		/// </summary>
		public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }
		public float GetLayerWeight(int layerIndex) { float w; return layerWeights.TryGetValue(layerIndex, out w) ? w : (layerIndex == 0 ? 1f : 0f); }
		public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo state;
			return layerStates.TryGetValue(layerIndex, out state) ? state : new AnimatorStateInfo();
		}

		/// <summary>
		/// Never in a transition here, as a crossfade switches at once; Unity reports the next
		/// state and the transition while one blends.
		/// </summary>
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
		public bool IsInTransition(int layerIndex) { return false; }
		public bool HasState(int layerIndex, int stateID) { return true; }
		/// <summary>
		/// The transform of a bone: the one under the animator's object named for the bone, as the
		/// avatar of a humanoid rig maps it.
		/// </summary>
		public Transform GetBoneTransform(HumanBodyBones humanBoneId)
		{
			// Takes the first descendant, depth first, named as the enum member; Unity uses the
			// humanoid avatar's bone mapping and gives null for a rig that isn't humanoid.
			return bone(transform, humanBoneId.ToString());
		}

		static Transform bone(Transform parent, string name)
		{
			for (int i = 0; i < parent.childCount; i++)
			{
				Transform child = parent.GetChild(i);
				Transform found = child.name == name ? child : bone(child, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime)
		{
			MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime, 1f);
		}

		public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime)
		{
			// Only records the target; nothing moves toward it, unlike Unity, which blends the
			// body part to the target over the given normalized times.
			targetPosition = matchPosition;
			targetRotation = matchRotation;
			isMatchingTarget = true;
		}

		public void InterruptMatchTarget() { isMatchingTarget = false; }
		public void InterruptMatchTarget(bool completeMatch) { isMatchingTarget = false; }
		public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime) { }

		void enter(string stateName, int stateNameHash, int layer, float normalizedTime)
		{
			int shortHash = stateNameHash;
			if (stateName != null && stateName.IndexOf('.') < 0 && controller != null)
			{
				string full = controller.transitions.SelectMany(t => new[] { t.from, t.to }).FirstOrDefault(name => name.EndsWith("." + stateName));
				if (full != null)
				{
					stateName = full;
					stateNameHash = StringToHash(full);
				}
			}
			if (stateName != null)
			{
				int dot = stateName.LastIndexOf('.');
				shortHash = StringToHash(dot < 0 ? stateName : stateName.Substring(dot + 1));
			}
			var state = new AnimatorStateInfo(stateNameHash, shortHash, float.IsInfinity(normalizedTime) ? 0f : normalizedTime, 1f);
			layerStates[layer < 0 ? 0 : layer] = state;
			layerStateNames[layer < 0 ? 0 : layer] = stateName;
			if (controller != null && layer <= 0)
			{
				foreach (RuntimeAnimatorController.Activation activation in controller.activations.Where(a => state.IsName(a.state)))
				{
					Transform switched = transform.Find(activation.path);
					if (switched != null)
					{
						switched.gameObject.SetActive(activation.active);
					}
				}
			}
		}

		internal string stateName(int layer)
		{
			string name;
			return layerStateNames.TryGetValue(layer, out name) ? name : null;
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { enter(stateName, StringToHash(stateName), layer, normalizedTime); }
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) { enter(null, stateNameHash, layer, normalizedTime); }
		/// <summary>
		/// These, and the fixed-time crossfades, start at 0 whatever fixedTime is given, unlike
		/// Unity, which starts that many seconds in.
		/// </summary>
		public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) { enter(stateName, StringToHash(stateName), layer, 0f); }
		public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = float.NegativeInfinity) { enter(null, stateNameHash, layer, 0f); }
		/// <summary>
		/// Switches at once, ignoring transitionDuration, unlike Unity, which blends from the
		/// current state over that time.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { enter(stateName, StringToHash(stateName), layer, normalizedTime); }
		public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { enter(null, stateNameHash, layer, normalizedTime); }
		public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer = -1, float fixedTime = 0f) { enter(stateName, StringToHash(stateName), layer, 0f); }
		public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer = -1, float fixedTime = 0f) { enter(null, stateNameHash, layer, 0f); }

		public void Update(float deltaTime)
		{
			foreach (int layer in layerStates.Keys.ToList())
			{
				AnimatorStateInfo state = layerStates[layer];
				layerStates[layer] = new AnimatorStateInfo(state.fullPathHash, state.shortNameHash, state.normalizedTime + deltaTime * speed / state.length, state.length);
			}
			deltaPosition = Vector3.zero;
			deltaRotation = Quaternion.identity;
			if (controller == null)
			{
				return;
			}
			AnimatorStateInfo current = GetCurrentAnimatorStateInfo(0);
			foreach (RuntimeAnimatorController.RootMotion motion in controller.rootMotions)
			{
				if (current.IsName(motion.state))
				{
					float step = deltaTime * speed;
					deltaRotation = Quaternion.AngleAxis(motion.turn == null ? 0f : GetFloat(motion.turn) * motion.share * step, Vector3.up);
					deltaPosition = deltaRotation * transform.forward * (motion.speed == null ? motion.metres : GetFloat(motion.speed) * motion.metres) * step;
				}
			}
			foreach (RuntimeAnimatorController.Transition transition in controller.transitions)
			{
				if (!current.IsName(transition.from))
				{
					continue;
				}
				string parameterName = transition.trigger == null ? null : transition.trigger.TrimStart('!');
				bool unless = parameterName != transition.trigger;
				string[] equals = parameterName == null ? null : parameterName.Split('=');
				if (equals != null && equals.Length == 2 ? GetInteger(equals[0]) == int.Parse(equals[1]) : parameterName == null ? current.normalizedTime >= 1f : GetBool(parameterName) != unless)
				{
					AnimatorControllerParameter taken = parameterName == null ? null : known(StringToHash(parameterName));
					if (taken != null && taken.type == AnimatorControllerParameterType.Trigger)
					{
						taken.defaultBool = false;
					}
					Play(transition.to, 0, 0f);
					return;
				}
			}
		}

		/// <summary>
		/// The frame's root motion moves the transform while applyRootMotion is on, unless a
		/// script of the object takes it in OnAnimatorMove.
		/// </summary>
		internal void moveRoot()
		{
			if (!applyRootMotion || GetComponents<MonoBehaviour>().Any(b => PlayerLoop.FindMessage(b.GetType(), "OnAnimatorMove", null) != null))
			{
				return;
			}
			transform.position += deltaPosition;
			transform.rotation = deltaRotation * transform.rotation;
		}

		public void Rebind() { layerStates.Clear(); layerStateNames.Clear(); }
		/// <summary>
		/// Does nothing here, unlike Unity, which applies the frame's root motion to the transform.
		/// </summary>
		public void ApplyBuiltinRootMotion() { }
		public void StartPlayback() { recorderMode = AnimatorRecorderMode.Playback; }
		public void StopPlayback() { recorderMode = AnimatorRecorderMode.Offline; }
		public void StartRecording(int frameCount) { recorderMode = AnimatorRecorderMode.Record; }
		public void StopRecording() { recorderMode = AnimatorRecorderMode.Offline; }
	}
}
