/*
 * Declares interfaces mirroring Unity's AnimatorControllerParameter, AnimatorStateInfo, Camera and
 * Collider, each with a The-prefixed property that gets or sets the underlying Unity value. Other
 * members copy Unity's names and signatures, except that a Transform, GameObject, Ray, RaycastHit
 * or Camera is replaced by the matching IUnity interface, so calls chain from wrapper to wrapper;
 * component lookups still return plain Component.
 */
using System;
using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Only nameHash is read-only; the name, type and three per-type defaults can all be written
	/// back.
	/// </summary>
	public interface IUnityAnimatorControllerParameter {
		AnimatorControllerParameter TheAnimatorControllerParameter { get; set; }
		string name { get; set; }
		int nameHash { get; }
		AnimatorControllerParameterType type { get; set; }
		float defaultFloat { get; set; }
		int defaultInt { get; set; }
		bool defaultBool { get; set; }

	}
	/// <summary>
	/// AnimatorStateInfo is a struct snapshot, so every member except TheAnimatorStateInfo is
	/// read-only; to see a newer state, a caller sets that property to a fresh value.
	/// </summary>
	public interface IUnityAnimatorStateInfo {
		AnimatorStateInfo TheAnimatorStateInfo { get; set; }
		int fullPathHash { get; }
		int shortNameHash { get; }
		float normalizedTime { get; }
		float length { get; }
		int tagHash { get; }
		bool loop { get; }
		bool IsName (string name);
		bool IsTag (string tag);
	}
	public interface IUnityCamera {
		Camera TheCamera { get; set; }
		float fieldOfView { get; set; }
		float nearClipPlane { get; set; }
		float farClipPlane { get; set; }
		RenderingPath renderingPath { get; set; }
		RenderingPath actualRenderingPath { get; }
		bool hdr { get; set; }
		float orthographicSize { get; set; }
		bool orthographic { get; set; }
		UnityEngine.Rendering.OpaqueSortMode opaqueSortMode { get; set; }
		TransparencySortMode transparencySortMode { get; set; }
		float depth { get; set; }
		float aspect { get; set; }
		int cullingMask { get; set; }
		int eventMask { get; set; }
		Color backgroundColor { get; set; }
		Rect rect { get; set; }
		Rect pixelRect { get; set; }
		RenderTexture targetTexture { get; set; }
		int pixelWidth { get; }
		int pixelHeight { get; }
		Matrix4x4 cameraToWorldMatrix { get; }
		Matrix4x4 worldToCameraMatrix { get; set; }
		Matrix4x4 projectionMatrix { get; set; }
		Vector3 velocity { get; }
		CameraClearFlags clearFlags { get; set; }
		bool stereoEnabled { get; }
		float stereoSeparation { get; set; }
		float stereoConvergence { get; set; }
		bool stereoMirrorMode { get; set; }
		int targetDisplay { get; set; }
		/// <summary>
		/// Unity declares main, current and allCameras as static on Camera; here they are instance
		/// members, so reaching them takes some IUnityCamera instance and they return wrappers.
		/// </summary>
		IUnityCamera main { get; }
		IUnityCamera current { get; }
		IUnityCamera[] allCameras { get; }
		int allCamerasCount { get; }
		bool useOcclusionCulling { get; set; }
		float[] layerCullDistances { get; set; }
		bool layerCullSpherical { get; set; }
		DepthTextureMode depthTextureMode { get; set; }
		bool clearStencilAfterLightingPass { get; set; }
		int commandBufferCount { get; }
		bool enabled { get; set; }
		bool isActiveAndEnabled { get; }
		IUnityTransform transform { get; }
		IUnityGameObject gameObject { get; }
		string tag { get; set; }
		string name { get; set; }
		HideFlags hideFlags { get; set; }
		void SetTargetBuffers (RenderBuffer colorBuffer, RenderBuffer depthBuffer);
		void SetTargetBuffers (RenderBuffer[] colorBuffer, RenderBuffer depthBuffer);
		void ResetWorldToCameraMatrix ();
		void ResetProjectionMatrix ();
		void ResetAspect ();
		/// <summary>
		/// Screen points are in pixels and viewport points run 0 to 1, so on a full-screen
		/// 1920x1080 camera viewport (0.5, 0.5, z) maps to screen (960, 540, z).
		/// </summary>
		Vector3 WorldToScreenPoint (Vector3 position);
		Vector3 WorldToViewportPoint (Vector3 position);
		Vector3 ViewportToWorldPoint (Vector3 position);
		Vector3 ScreenToWorldPoint (Vector3 position);
		Vector3 ScreenToViewportPoint (Vector3 position);
		Vector3 ViewportToScreenPoint (Vector3 position);
		IUnityRay ViewportPointToRay (Vector3 position);
		IUnityRay ScreenPointToRay (Vector3 position);
		/// <summary>
		/// Fills the caller's array instead of allocating one; size it from allCamerasCount, e.g. a
		/// count of 3 needs length 3, and the return value is how many were written.
		/// </summary>
		int GetAllCameras (IUnityCamera[] cameras);
		void Render ();
		void RenderWithShader (Shader shader, string replacementTag);
		void SetReplacementShader (Shader shader, string replacementTag);
		void ResetReplacementShader ();
		void RenderDontRestore ();
		void SetupCurrent (IUnityCamera cur);
		bool RenderToCubemap (Cubemap cubemap);
		/// <summary>
		/// faceMask holds one bit per cube face, six bits in all, so 63 selects every face and 1
		/// only the first.
		/// </summary>
		bool RenderToCubemap (Cubemap cubemap, int faceMask);
		bool RenderToCubemap (RenderTexture cubemap);
		bool RenderToCubemap (RenderTexture cubemap, int faceMask);
		void CopyFrom (IUnityCamera other);
		/// <summary>
		/// Command buffers are attached per CameraEvent; RemoveCommandBuffers clears one event's
		/// list, RemoveAllCommandBuffers every event's, and commandBufferCount reports how many are
		/// attached.
		/// </summary>
		void AddCommandBuffer (UnityEngine.Rendering.CameraEvent evt, UnityEngine.Rendering.CommandBuffer buffer);
		void RemoveCommandBuffer (UnityEngine.Rendering.CameraEvent evt, UnityEngine.Rendering.CommandBuffer buffer);
		void RemoveCommandBuffers (UnityEngine.Rendering.CameraEvent evt);
		void RemoveAllCommandBuffers ();
		UnityEngine.Rendering.CommandBuffer[] GetCommandBuffers (UnityEngine.Rendering.CameraEvent evt);
		Matrix4x4 CalculateObliqueMatrix (Vector4 clipPlane);
		/// <summary>
		/// These lookups take a Type or type-name string and return plain Component, not a wrapper,
		/// so callers must cast the result themselves.
		/// </summary>
		new Component GetComponent (Type type);
		new Component GetComponent (string type);
		new Component GetComponentInChildren (Type t);
		new Component[] GetComponentsInChildren (Type t);
		new Component[] GetComponentsInChildren (Type t, bool includeInactive);
		new Component GetComponentInParent (Type t);
		new Component[] GetComponentsInParent (Type t);
		new Component[] GetComponentsInParent (Type t, bool includeInactive);
		new Component[] GetComponents (Type type);
		new bool CompareTag (string tag);
		/// <summary>
		/// Upwards variants reach this object and its ancestors, Broadcast variants this object and
		/// its descendants, SendMessage this object only; options decide whether a missing receiver
		/// is reported.
		/// </summary>
		void SendMessageUpwards (string methodName, object value, SendMessageOptions options);
		void SendMessageUpwards (string methodName, object value);
		void SendMessageUpwards (string methodName);
		void SendMessageUpwards (string methodName, SendMessageOptions options);
		void SendMessage (string methodName, object value, SendMessageOptions options);
		void SendMessage (string methodName, object value);
		void SendMessage (string methodName);
		void SendMessage (string methodName, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter);
		void BroadcastMessage (string methodName);
		void BroadcastMessage (string methodName, SendMessageOptions options);
		new int GetInstanceID ();
	}
	public interface IUnityCollider{
		Collider TheCollider { get; set; }
		bool enabled { get; set; }
		Rigidbody attachedRigidbody { get; }
		bool isTrigger { get; set; }
		float contactOffset { get; set; }
		/// <summary>
		/// In Unity, reading material gives an instance for this collider alone, while
		/// sharedMaterial is shared by every collider using it, so writes to it affect them all.
		/// </summary>
		PhysicMaterial material { get; set; }
		PhysicMaterial sharedMaterial { get; set; }
		Bounds bounds { get; }
		IUnityTransform transform { get; }
		IUnityGameObject gameObject { get; }
		string tag { get; set; }
		string name { get; set; }
		HideFlags hideFlags { get; set; }
		/// <summary>
		/// The closest point is taken on the axis-aligned bounds box, not on the collider's exact
		/// shape.
		/// </summary>
		Vector3 ClosestPointOnBounds (Vector3 position);
	    /// <summary>
	    /// Returns true when the ray hits this collider within maxDistance, with hitInfo describing
	    /// the hit as an IUnityRaycastHit rather than a RaycastHit.
	    /// </summary>
	    bool Raycast (IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance);
		new Component GetComponent (Type type);
		new Component GetComponent (string type);
		new Component GetComponentInChildren (Type t);
		new Component[] GetComponentsInChildren (Type t);
		new Component[] GetComponentsInChildren (Type t, bool includeInactive);
		new Component GetComponentInParent (Type t);
		new Component[] GetComponentsInParent (Type t);
		new Component[] GetComponentsInParent (Type t, bool includeInactive);
		new Component[] GetComponents (Type type);
		new bool CompareTag (string tag);
		void SendMessageUpwards (string methodName, object value, SendMessageOptions options);
		void SendMessageUpwards (string methodName, object value);
		void SendMessageUpwards (string methodName);
		void SendMessageUpwards (string methodName, SendMessageOptions options);
		void SendMessage (string methodName, object value, SendMessageOptions options);
		void SendMessage (string methodName, object value);
		void SendMessage (string methodName);
		void SendMessage (string methodName, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter, SendMessageOptions options);
		void BroadcastMessage (string methodName, object parameter);
		void BroadcastMessage (string methodName);
		void BroadcastMessage (string methodName, SendMessageOptions options);
		new int GetInstanceID ();		
	}
}
