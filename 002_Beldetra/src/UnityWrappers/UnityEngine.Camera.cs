/*
 * Adapts a UnityEngine Camera to the IUnityCamera interface, using the same pattern as the audio
 * source wrapper: a private constructor, a null-checking CreateInstance and a ToUnity extension
 * that calls it. Instance members forward to the one camera in _theCamera. main, current,
 * allCameras, allCamerasCount, GetAllCameras and SetupCurrent call the static Camera API and
 * ignore _theCamera, so every wrapper returns the same answer for them. Engine cameras leaving the
 * wrapper, singly or in arrays, are wrapped through ToUnity. Cameras passed in as IUnityCamera are
 * unwrapped through their TheCamera property.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;

namespace UnityWrappers
{
    public class UnityCamera : IUnityCamera
    {
        /// <summary>
        /// The only state; every forwarding member dereferences it without a check, so a wrapper
        /// whose TheCamera was set to null throws NullReferenceException when used.
        /// </summary>
        private UnityEngine.Camera _theCamera;

        private UnityCamera(UnityEngine.Camera theCamera)
        {
            TheCamera = theCamera;
        }

        /// <summary>
        /// The public setter lets a wrapper be pointed at another camera, skipping the null check
        /// that CreateInstance applies.
        /// </summary>
        public UnityEngine.Camera TheCamera { get { return _theCamera; } set { _theCamera = value; } }

        /// <summary>
        /// Each call allocates a new wrapper, so wrapper identity says nothing about camera
        /// identity; compare TheCamera or GetInstanceID instead.
        /// </summary>
        public static IUnityCamera CreateInstance(UnityEngine.Camera theCamera)
        {
            // != uses UnityEngine.Object's equality, which treats a destroyed object as equal to
            // null. A reference to a destroyed camera therefore also yields null, not a wrapper
            // around a dead component.
            return (theCamera != null) ? new UnityCamera(theCamera) : null;
        }

        public float fieldOfView
        {
            get { return _theCamera.fieldOfView; }
            set { _theCamera.fieldOfView = value; }
        }
        public float nearClipPlane
        {
            get { return _theCamera.nearClipPlane; }
            set { _theCamera.nearClipPlane = value; }
        }
        public float farClipPlane
        {
            get { return _theCamera.farClipPlane; }
            set { _theCamera.farClipPlane = value; }
        }
        public RenderingPath renderingPath
        {
            get { return _theCamera.renderingPath; }
            set { _theCamera.renderingPath = value; }
        }
        public RenderingPath actualRenderingPath { get { return _theCamera.actualRenderingPath; } }
        public bool hdr
        {
            get { return _theCamera.hdr; }
            set { _theCamera.hdr = value; }
        }
        public float orthographicSize
        {
            get { return _theCamera.orthographicSize; }
            set { _theCamera.orthographicSize = value; }
        }
        public bool orthographic
        {
            get { return _theCamera.orthographic; }
            set { _theCamera.orthographic = value; }
        }
        public OpaqueSortMode opaqueSortMode
        {
            get { return _theCamera.opaqueSortMode; }
            set { _theCamera.opaqueSortMode = value; }
        }
        public TransparencySortMode transparencySortMode
        {
            get { return _theCamera.transparencySortMode; }
            set { _theCamera.transparencySortMode = value; }
        }
        /// <summary>
        /// Cameras render in ascending depth order, so a camera with depth 1 draws over one with
        /// depth 0.
        /// </summary>
        public float depth
        {
            get { return _theCamera.depth; }
            set { _theCamera.depth = value; }
        }
        public float aspect
        {
            get { return _theCamera.aspect; }
            set { _theCamera.aspect = value; }
        }
        /// <summary>
        /// Bit n selects layer n: 1 &lt;&lt; 8, which is 256, renders only layer 8, and -1 sets
        /// every bit and renders all layers.
        /// </summary>
        public int cullingMask
        {
            get { return _theCamera.cullingMask; }
            set { _theCamera.cullingMask = value; }
        }
        public int eventMask
        {
            get { return _theCamera.eventMask; }
            set { _theCamera.eventMask = value; }
        }
        public Color backgroundColor
        {
            get { return _theCamera.backgroundColor; }
            set { _theCamera.backgroundColor = value; }
        }
        /// <summary>
        /// Viewport area in normalized 0 to 1 units, while pixelRect below holds the same area in
        /// pixels; a rect of (0, 0, 0.5, 1) fills the left half of the screen.
        /// </summary>
        public Rect rect
        {
            get { return _theCamera.rect; }
            set { _theCamera.rect = value; }
        }
        public Rect pixelRect
        {
            get { return _theCamera.pixelRect; }
            set { _theCamera.pixelRect = value; }
        }
        public RenderTexture targetTexture
        {
            get { return _theCamera.targetTexture; }
            set { _theCamera.targetTexture = value; }
        }
        public int pixelWidth { get { return _theCamera.pixelWidth; } }
        public int pixelHeight { get { return _theCamera.pixelHeight; } }
        public Matrix4x4 cameraToWorldMatrix { get { return _theCamera.cameraToWorldMatrix; } }
        /// <summary>
        /// Once set, this matrix no longer follows the Transform until ResetWorldToCameraMatrix is
        /// called; projectionMatrix with ResetProjectionMatrix and aspect with ResetAspect pair up
        /// the same way.
        /// </summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get { return _theCamera.worldToCameraMatrix; }
            set { _theCamera.worldToCameraMatrix = value; }
        }
        public Matrix4x4 projectionMatrix
        {
            get { return _theCamera.projectionMatrix; }
            set { _theCamera.projectionMatrix = value; }
        }
        public Vector3 velocity { get { return _theCamera.velocity; } }
        public CameraClearFlags clearFlags
        {
            get { return _theCamera.clearFlags; }
            set { _theCamera.clearFlags = value; }
        }
        public bool stereoEnabled { get { return _theCamera.stereoEnabled; } }
        public float stereoSeparation
        {
            get { return _theCamera.stereoSeparation; }
            set { _theCamera.stereoSeparation = value; }
        }
        public float stereoConvergence
        {
            get { return _theCamera.stereoConvergence; }
            set { _theCamera.stereoConvergence = value; }
        }
        public bool stereoMirrorMode
        {
            get { return _theCamera.stereoMirrorMode; }
            set { _theCamera.stereoMirrorMode = value; }
        }
        public int targetDisplay
        {
            get { return _theCamera.targetDisplay; }
            set { _theCamera.targetDisplay = value; }
        }
        /// <summary>
        /// Static engine lookup, which comes back null through CreateInstance when no enabled
        /// camera carries the MainCamera tag.
        /// </summary>
        public IUnityCamera main { get { return Camera.main.ToUnity(); } }
        public IUnityCamera current { get { return Camera.current.ToUnity(); } }
        /// <summary>
        /// Builds a new array on every read by mapping each engine camera through
        /// UnityCameraExtension.ToUnity, so each result is a snapshot holding new wrapper objects.
        /// </summary>
        public IUnityCamera[] allCameras { get { return Camera.allCameras.Select(UnityCameraExtension.ToUnity).Cast<IUnityCamera>().ToArray(); } }
        public int allCamerasCount { get { return Camera.allCamerasCount; } }
        public bool useOcclusionCulling
        {
            get { return _theCamera.useOcclusionCulling; }
            set { _theCamera.useOcclusionCulling = value; }
        }
        /// <summary>
        /// One distance per layer, indexed by layer number; an entry of 0 makes that layer use
        /// farClipPlane.
        /// </summary>
        public float[] layerCullDistances
        {
            get { return _theCamera.layerCullDistances; }
            set { _theCamera.layerCullDistances = value; }
        }
        public bool layerCullSpherical
        {
            get { return _theCamera.layerCullSpherical; }
            set { _theCamera.layerCullSpherical = value; }
        }
        public DepthTextureMode depthTextureMode
        {
            get { return _theCamera.depthTextureMode; }
            set { _theCamera.depthTextureMode = value; }
        }
        public bool clearStencilAfterLightingPass
        {
            get { return _theCamera.clearStencilAfterLightingPass; }
            set { _theCamera.clearStencilAfterLightingPass = value; }
        }
        /// <summary>
        /// Counts the buffers attached through AddCommandBuffer, across all camera events.
        /// </summary>
        public int commandBufferCount
        {
            get { return _theCamera.commandBufferCount; }
        }

        public void SetTargetBuffers(RenderBuffer colorBuffer, RenderBuffer depthBuffer)
        {
            _theCamera.SetTargetBuffers(colorBuffer, depthBuffer);
        }

        public void SetTargetBuffers(RenderBuffer[] colorBuffer, RenderBuffer depthBuffer)
        {
            _theCamera.SetTargetBuffers(colorBuffer, depthBuffer);
        }

        public void ResetWorldToCameraMatrix()
        {
            _theCamera.ResetWorldToCameraMatrix();
        }

        public void ResetProjectionMatrix()
        {
            _theCamera.ResetProjectionMatrix();
        }

        public void ResetAspect()
        {
            _theCamera.ResetAspect();
        }

        /// <summary>
        /// Gives x and y in screen pixels and z as the distance in world units from the camera; the
        /// viewport variants use 0 to 1 for x and y, so the view centre maps to (0.5, 0.5).
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return _theCamera.WorldToScreenPoint(position);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            return _theCamera.WorldToViewportPoint(position);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return _theCamera.ViewportToWorldPoint(position);
        }

        /// <summary>
        /// The z of position sets how far in front of the camera the world point lies; for a
        /// perspective camera a z of 0 maps every screen point to the camera's own position.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return _theCamera.ScreenToWorldPoint(position);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return _theCamera.ScreenToViewportPoint(position);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return _theCamera.ViewportToScreenPoint(position);
        }

        /// <summary>
        /// The engine Ray is converted through its own ToUnity extension before it is returned.
        /// </summary>
        public IUnityRay ViewportPointToRay(Vector3 position)
        {
            return _theCamera.ViewportPointToRay(position).ToUnity();
        }

        public IUnityRay ScreenPointToRay(Vector3 position)
        {
            return _theCamera.ScreenPointToRay(position).ToUnity();
        }

        /// <summary>
        /// The engine fills a fresh camera array of the same length, and each camera it returns is
        /// wrapped into the caller's array, so null slots in cameras are fine.
        /// </summary>
        public int GetAllCameras(IUnityCamera[] cameras)
        {
            // A scratch engine array of the same length receives the cameras, because the engine
            // fills Camera[] and not the interface array.
            Camera[] unityCameras = new Camera[cameras.Length];
            int count = Camera.GetAllCameras(unityCameras);
            // Both bounds are checked, and slots at or past count keep what they held: with a
            // caller array of length 4 and a count of 2, slots 0 and 1 are overwritten and slots 2
            // and 3 are left as they were.
            for (int i = 0; i < count && i < cameras.Length; i++)
            {
                cameras[i] = unityCameras[i].ToUnity();
            }
            // The engine's count is returned unchanged; callers should use it, not the array
            // length, to know how many slots are current.
            return count;
        }

        public void Render()
        {
            _theCamera.Render();
        }

        public void RenderWithShader(Shader shader, string replacementTag)
        {
            _theCamera.RenderWithShader(shader, replacementTag);
        }

        /// <summary>
        /// Applies to every later render of this camera until ResetReplacementShader, whereas
        /// RenderWithShader above uses the shader for one render only.
        /// </summary>
        public void SetReplacementShader(Shader shader, string replacementTag)
        {
            _theCamera.SetReplacementShader(shader, replacementTag);
        }

        public void ResetReplacementShader()
        {
            _theCamera.ResetReplacementShader();
        }

        public void RenderDontRestore()
        {
            _theCamera.RenderDontRestore();
        }

        /// <summary>
        /// Static, so the wrapper it is called on plays no part; cur is unwrapped through
        /// TheCamera, so a null cur throws NullReferenceException before the engine is reached.
        /// </summary>
        public void SetupCurrent(IUnityCamera cur)
        {
            Camera.SetupCurrent(cur.TheCamera);
        }

        public bool RenderToCubemap(Cubemap cubemap)
        {
            return _theCamera.RenderToCubemap(cubemap);
        }

        /// <summary>
        /// faceMask selects faces by bit, bit i for CubemapFace i, so 63 renders all six faces and
        /// 1 renders only the positive X face.
        /// </summary>
        public bool RenderToCubemap(Cubemap cubemap, int faceMask)
        {
            return _theCamera.RenderToCubemap(cubemap, faceMask);
        }

        public bool RenderToCubemap(RenderTexture cubemap)
        {
            return _theCamera.RenderToCubemap(cubemap);
        }

        public bool RenderToCubemap(RenderTexture cubemap, int faceMask)
        {
            return _theCamera.RenderToCubemap(cubemap, faceMask);
        }

        /// <summary>
        /// Copies the other camera's settings onto the wrapped one; other is unwrapped through
        /// TheCamera, so a null other throws NullReferenceException.
        /// </summary>
        public void CopyFrom(IUnityCamera other)
        {
            _theCamera.CopyFrom(other.TheCamera);
        }

        /// <summary>
        /// Buffers are attached per CameraEvent, so RemoveCommandBuffer must name the same event
        /// the buffer was added under.
        /// </summary>
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            _theCamera.AddCommandBuffer(evt, buffer);
        }

        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer)
        {
            _theCamera.RemoveCommandBuffer(evt, buffer);
        }

        public void RemoveCommandBuffers(CameraEvent evt)
        {
            _theCamera.RemoveCommandBuffers(evt);
        }

        public void RemoveAllCommandBuffers()
        {
            _theCamera.RemoveAllCommandBuffers();
        }

        public CommandBuffer[] GetCommandBuffers(CameraEvent evt)
        {
            return _theCamera.GetCommandBuffers(evt);
        }

        /// <summary>
        /// clipPlane is given in camera space; the result is this camera's projection with its near
        /// plane replaced by that plane, ready to assign to projectionMatrix.
        /// </summary>
        public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane)
        {
            return _theCamera.CalculateObliqueMatrix(clipPlane);
        }

        public Component GetComponent(System.Type type)
        {
            return _theCamera.GetComponent(type);
        }

        /// <summary>
        /// Finds the component by its type name instead of by Type.
        /// </summary>
        public Component GetComponent(string type)
        {
            return _theCamera.GetComponent(type);
        }

        public Component GetComponentInChildren(System.Type t)
        {
            return _theCamera.GetComponentInChildren(t);
        }

        public Component[] GetComponentsInChildren(System.Type t)
        {
            return _theCamera.GetComponentsInChildren(t);
        }

        public Component[] GetComponentsInChildren(System.Type t, bool includeInactive)
        {
            return _theCamera.GetComponentsInChildren(t, includeInactive);
        }

        public Component GetComponentInParent(System.Type t)
        {
            return _theCamera.GetComponentInParent(t);
        }

        public Component[] GetComponentsInParent(System.Type t)
        {
            return _theCamera.GetComponentsInParent(t);
        }

        public Component[] GetComponentsInParent(System.Type t, bool includeInactive)
        {
            return _theCamera.GetComponentsInParent(t, includeInactive);
        }

        public Component[] GetComponents(System.Type type)
        {
            return _theCamera.GetComponents(type);
        }

        public bool CompareTag(string tag)
        {
            return _theCamera.CompareTag(tag);
        }

        /// <summary>
        /// The engine resolves methodName by name at run time; the Upwards form also reaches
        /// ancestors, and BroadcastMessage below reaches descendants.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            _theCamera.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, object value)
        {
            _theCamera.SendMessageUpwards(methodName, value);
        }

        public void SendMessageUpwards(string methodName)
        {
            _theCamera.SendMessageUpwards(methodName);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            _theCamera.SendMessageUpwards(methodName, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            _theCamera.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, object value)
        {
            _theCamera.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName)
        {
            _theCamera.SendMessage(methodName);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            _theCamera.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            _theCamera.BroadcastMessage(methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            _theCamera.BroadcastMessage(methodName, parameter);
        }

        public void BroadcastMessage(string methodName)
        {
            _theCamera.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            _theCamera.BroadcastMessage(methodName, options);
        }

        /// <summary>
        /// Identity of the wrapped camera, which is the value to compare since wrappers are not
        /// reused.
        /// </summary>
        public int GetInstanceID()
        {
            return _theCamera.GetInstanceID();
        }

        public bool enabled
        {
            get { return _theCamera.enabled; }
            set { _theCamera.enabled = value; }
        }
        public bool isActiveAndEnabled { get { return _theCamera.isActiveAndEnabled; } }
        /// <summary>
        /// Converted through the Transform's ToUnity extension on every read; nothing is cached
        /// here.
        /// </summary>
        public IUnityTransform transform { get { return _theCamera.transform.ToUnity(); } }
        public IUnityGameObject gameObject { get { return _theCamera.gameObject.ToUnity(); } }
        public string tag
        {
            get { return _theCamera.tag; }
            set { _theCamera.tag = value; }
        }
        public string name
        {
            get { return _theCamera.name; }
            set { _theCamera.name = value; }
        }
        public HideFlags hideFlags
        {
            get { return _theCamera.hideFlags; }
            set { _theCamera.hideFlags = value; }
        }
    }

    public static class UnityCameraExtension
    {
        /// <summary>
        /// Extension form of CreateInstance, used both directly and as the selector in allCameras;
        /// it gives null for a null or destroyed camera.
        /// </summary>
        public static IUnityCamera ToUnity(this Camera theCamera)
        {
            return UnityCamera.CreateInstance(theCamera);
        }
    }
}
