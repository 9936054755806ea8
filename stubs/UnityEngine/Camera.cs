// Stands in for the engine's UnityEngine.Camera: plain; it renders nothing. It keeps its settings, finds
// the main camera (the first enabled one tagged MainCamera), and projects between world, viewport and
// screen from its transform, field of view and the Screen's size.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		readonly List<KeyValuePair<CameraEvent, CommandBuffer>> commandBuffers = new List<KeyValuePair<CameraEvent, CommandBuffer>>();
		float? aspectValue;
		Matrix4x4? worldToCameraValue;
		Matrix4x4? projectionValue;

		public Camera()
		{
			fieldOfView = 60f;
			nearClipPlane = 0.3f;
			farClipPlane = 1000f;
			orthographicSize = 5f;
			rect = new Rect(0f, 0f, 1f, 1f);
			cullingMask = -1;
			eventMask = -1;
			clearFlags = CameraClearFlags.Skybox;
			renderingPath = RenderingPath.UsePlayerSettings;
			useOcclusionCulling = true;
			layerCullDistances = new float[32];
			stereoSeparation = 0.022f;
			stereoConvergence = 10f;
		}

		static IEnumerable<Camera> enabledCameras()
		{
			return PlayerLoop.FindObjects(typeof(Camera), false).Cast<Camera>().Where(c => c.enabled);
		}

		public static Camera main
		{
			get { return enabledCameras().FirstOrDefault(c => c.CompareTag("MainCamera")); }
		}

		static Camera currentValue;

		/// <summary>
		/// Holds only what SetupCurrent last stored; in Unity it is the camera being rendered, and
		/// since nothing renders here, it stays null until SetupCurrent is called.
		/// </summary>
		public static Camera current
		{
			get { return currentValue; }
		}

		public static void SetupCurrent(Camera cur)
		{
			currentValue = cur;
		}

		public static Camera[] allCameras { get { return enabledCameras().ToArray(); } }

		public static int allCamerasCount { get { return enabledCameras().Count(); } }

		/// <summary>
		/// Copies only as many cameras as fit, where Unity throws when the array is shorter than
		/// allCamerasCount.
		/// </summary>
		public static int GetAllCameras(Camera[] cameras)
		{
			Camera[] all = allCameras;
			int count = Mathf.Min(all.Length, cameras.Length);
			System.Array.Copy(all, cameras, count);
			return count;
		}

		public float fieldOfView { get; set; }
		public float nearClipPlane { get; set; }
		public float farClipPlane { get; set; }
		public RenderingPath renderingPath { get; set; }
		/// <summary>
		/// UsePlayerSettings always reads as Forward here, while Unity gives the path from the
		/// player settings.
		/// </summary>
		public RenderingPath actualRenderingPath { get { return renderingPath == RenderingPath.UsePlayerSettings ? RenderingPath.Forward : renderingPath; } }
		public bool hdr { get; set; }
		public float orthographicSize { get; set; }
		public bool orthographic { get; set; }
		public OpaqueSortMode opaqueSortMode { get; set; }
		public TransparencySortMode transparencySortMode { get; set; }
		public float depth { get; set; }
		public int cullingMask { get; set; }
		public int eventMask { get; set; }
		public Color backgroundColor { get; set; }
		public Rect rect { get; set; }
		public RenderTexture targetTexture { get; set; }
		public CameraClearFlags clearFlags { get; set; }
		public bool stereoEnabled { get { return false; } }
		public float stereoSeparation { get; set; }
		public float stereoConvergence { get; set; }
		public bool stereoMirrorMode { get; set; }
		public int targetDisplay { get; set; }
		public bool useOcclusionCulling { get; set; }
		public float[] layerCullDistances { get; set; }
		public bool layerCullSpherical { get; set; }
		public DepthTextureMode depthTextureMode { get; set; }
		public bool clearStencilAfterLightingPass { get; set; }
		/// <summary>
		/// Always zero, where Unity gives the camera's velocity.
		/// </summary>
		public Vector3 velocity { get { return Vector3.zero; } }
		public int commandBufferCount { get { return commandBuffers.Count; } }

		float targetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		float targetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		public Rect pixelRect
		{
			get { return new Rect(rect.x * targetWidth, rect.y * targetHeight, rect.width * targetWidth, rect.height * targetHeight); }
			set { rect = new Rect(value.x / targetWidth, value.y / targetHeight, value.width / targetWidth, value.height / targetHeight); }
		}

		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }

		public float aspect
		{
			get { return aspectValue ?? (pixelRect.height == 0f ? 1f : pixelRect.width / pixelRect.height); }
			set { aspectValue = value; }
		}

		public void ResetAspect() { aspectValue = null; }

		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

		public Matrix4x4 worldToCameraMatrix
		{
			get { return worldToCameraValue ?? Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, -1f)) * transform.worldToLocalMatrix; }
			set { worldToCameraValue = value; }
		}

		public Matrix4x4 projectionMatrix
		{
			get { return projectionValue ?? projection(); }
			set { projectionValue = value; }
		}

		Matrix4x4 projection()
		{
			float near = nearClipPlane;
			float far = farClipPlane;
			var m = new Matrix4x4();
			if (orthographic)
			{
				m.m00 = 1f / (orthographicSize * aspect);
				m.m11 = 1f / orthographicSize;
				m.m22 = -2f / (far - near);
				m.m23 = -(far + near) / (far - near);
				m.m33 = 1f;
			}
			else
			{
				float cotangent = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				m.m00 = cotangent / aspect;
				m.m11 = cotangent;
				m.m22 = -(far + near) / (far - near);
				m.m23 = -2f * far * near / (far - near);
				m.m32 = -1f;
			}
			return m;
		}

		public void ResetWorldToCameraMatrix() { worldToCameraValue = null; }
		public void ResetProjectionMatrix() { projectionValue = null; }

		Vector2 halfExtents(float distance)
		{
			float halfHeight = orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(halfHeight * aspect, halfHeight);
		}

		/// <summary>
		/// These conversions work from the transform, field of view or orthographic size and
		/// aspect; unlike Unity, they ignore a projectionMatrix or worldToCameraMatrix that was
		/// set.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformPoint(position);
			Vector2 half = halfExtents(local.z);
			if (half.x == 0f || half.y == 0f)
			{
				return new Vector3(0.5f, 0.5f, local.z);
			}
			return new Vector3(local.x / half.x * 0.5f + 0.5f, local.y / half.y * 0.5f + 0.5f, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector2 half = halfExtents(position.z);
			return transform.TransformPoint(new Vector3((position.x * 2f - 1f) * half.x, (position.y * 2f - 1f) * half.y, position.z));
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect pixels = pixelRect;
			return new Vector3(pixels.x + position.x * pixels.width, pixels.y + position.y * pixels.height, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect pixels = pixelRect;
			return new Vector3((position.x - pixels.x) / pixels.width, (position.y - pixels.y) / pixels.height, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.forward : near - transform.position;
			return new Ray(near, direction);
		}

		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

		/// <summary>
		/// Returns the projection matrix unchanged, where Unity gives one whose near plane is the
		/// given clip plane.
		/// </summary>
		public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane) { return projectionMatrix; }

		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }
		public void SetReplacementShader(Shader shader, string replacementTag) { }
		public void ResetReplacementShader() { }
		public void RenderDontRestore() { }
		/// <summary>
		/// Always false here, where Unity returns true when the cubemap render succeeds.
		/// </summary>
		public bool RenderToCubemap(Cubemap cubemap) { return false; }
		public bool RenderToCubemap(Cubemap cubemap, int faceMask) { return false; }
		public bool RenderToCubemap(RenderTexture cubemap) { return false; }
		public bool RenderToCubemap(RenderTexture cubemap, int faceMask) { return false; }
		public void SetTargetBuffers(RenderBuffer colorBuffer, RenderBuffer depthBuffer) { }
		public void SetTargetBuffers(RenderBuffer[] colorBuffer, RenderBuffer depthBuffer) { }

		/// <summary>
		/// Copies only these settings with the position and rotation; Unity copies all the camera's
		/// settings and also the layer.
		/// </summary>
		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView;
			nearClipPlane = other.nearClipPlane;
			farClipPlane = other.farClipPlane;
			orthographic = other.orthographic;
			orthographicSize = other.orthographicSize;
			rect = other.rect;
			depth = other.depth;
			cullingMask = other.cullingMask;
			clearFlags = other.clearFlags;
			backgroundColor = other.backgroundColor;
			renderingPath = other.renderingPath;
			targetTexture = other.targetTexture;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
		}

		public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer) { commandBuffers.Add(new KeyValuePair<CameraEvent, CommandBuffer>(evt, buffer)); }
		public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { commandBuffers.RemoveAll(b => b.Key == evt && b.Value == buffer); }
		public void RemoveCommandBuffers(CameraEvent evt) { commandBuffers.RemoveAll(b => b.Key == evt); }
		public void RemoveAllCommandBuffers() { commandBuffers.Clear(); }
		public CommandBuffer[] GetCommandBuffers(CameraEvent evt) { return commandBuffers.Where(b => b.Key == evt).Select(b => b.Value).ToArray(); }
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	public enum RenderingPath
	{
		UsePlayerSettings = -1,
		VertexLit = 0,
		Forward = 1,
		DeferredLighting = 2,
		DeferredShading = 3
	}

	public enum TransparencySortMode
	{
		Default = 0,
		Perspective = 1,
		Orthographic = 2
	}

	[System.Flags]
	public enum DepthTextureMode
	{
		None = 0,
		Depth = 1,
		DepthNormals = 2,
		MotionVectors = 4
	}
}
