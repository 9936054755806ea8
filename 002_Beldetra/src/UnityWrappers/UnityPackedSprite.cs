/*
 * Wraps one PackedSprite behind IUnityPackedSprite and forwards its properties and methods to that
 * sprite, so callers can work against the interface rather than the concrete sprite type. The only
 * way to get a wrapper is CreateInstance, which the ToUnity extension also uses, and it returns
 * null instead of a wrapper when given no sprite. Camera, transform and game-object values are
 * converted at the boundary: values going out are wrapped with ToUnity, and interface values
 * coming in are unwrapped through TheCamera or TheTransform. Apart from the single sprite
 * reference, the wrapper keeps no state of its own, so every read or write acts on the live sprite
 * when it happens.
 */
using UnityEngine;

namespace UnityWrappers
{
    /// <summary>
    /// Class representation of UnityPackedSpriteInterface.
    /// </summary>
    ///
   public class UnityPackedSprite : IUnityPackedSprite {
        /// <summary>
        /// The only state the wrapper holds. Every forwarding member dereferences this field when
        /// it is called, so it must refer to a sprite whenever any of them runs.
        /// </summary>
        private PackedSprite _thePackedSprite;

        /// <summary>
        /// The constructor is private, so all construction goes through CreateInstance. That means
        /// a wrapper never starts out holding a null sprite.
        /// </summary>
        private UnityPackedSprite(PackedSprite thePackedSprite)
        {
            ThePackedSprite = thePackedSprite;
        }
        /// <summary>
        /// The setter can point an existing wrapper at a different sprite. Later calls to any
        /// member then reach the new sprite, because nothing is cached from the old one.
        /// </summary>
        public PackedSprite ThePackedSprite 
        { 
            get { return _thePackedSprite; } 
            set { _thePackedSprite = value; } 
        }
        public static IUnityPackedSprite CreateInstance(PackedSprite thePackedSprite)
        {
            // The static object.Equals first checks references and then calls the sprite's own
            // Equals(null). Any equality override on the sprite type can therefore decide whether
            // the input counts as null. Each call produces a new wrapper, so two wrappers of the
            // same sprite are different objects and compare unequal by reference.
            return object.Equals(thePackedSprite, null) ? null : new UnityPackedSprite(thePackedSprite);
        }

		/// <summary>
		/// The array goes to and from the sprite unchanged. The wrapper makes no copy of its own,
		/// so a caller gets exactly what the sprite's property returns.
		/// </summary>
		public TextureAnim[] States {
			get {
				return _thePackedSprite.States;
			}
			set {
				_thePackedSprite.States = value;
			}
		}

		public CSpriteFrame DefaultFrame {
			get {
				return _thePackedSprite.DefaultFrame;
			}
		}

		public TextureAnim DefaultState {
			get {
				return _thePackedSprite.DefaultState;
			}
		}

		public bool SupportsArbitraryAnimations {
			get {
				return _thePackedSprite.SupportsArbitraryAnimations;
			}
		}

		public bool DoNotTrimImages {
			get {
				return _thePackedSprite.DoNotTrimImages;
			}
			set {
				_thePackedSprite.DoNotTrimImages = value;
			}
		}

		/// <summary>
		/// Returns the sprite's array as is, with no wrapping or copying in this layer.
		/// </summary>
		public Texture2D[] SourceTextures {
			get {
				return _thePackedSprite.SourceTextures;
			}
		}

		public CSpriteFrame[] SpriteFrames {
			get {
				return _thePackedSprite.SpriteFrames;
			}
		}

		public bool Animating {
			get {
				return _thePackedSprite.Animating;
			}
			set {
				_thePackedSprite.Animating = value;
			}
		}

		public int CurAnimIndex {
			get {
				return _thePackedSprite.CurAnimIndex;
			}
			set {
				_thePackedSprite.CurAnimIndex = value;
			}
		}

		public Color Color {
			get {
				return _thePackedSprite.Color;
			}
			set {
				_thePackedSprite.Color = value;
			}
		}

		/// <summary>
		/// The getter wraps the sprite's camera with ToUnity. The setter unwraps the incoming
		/// interface value, so the sprite only ever holds a raw camera.
		/// </summary>
		public IUnityCamera RenderCamera {
			get {
				return _thePackedSprite.RenderCamera.ToUnity ();
			}
			set {
				// Reads TheCamera from the assigned value, so the value must not be null.
				_thePackedSprite.RenderCamera = value.TheCamera;
			}
		}

		public Vector2 PixelSize {
			get {
				return _thePackedSprite.PixelSize;
			}
			set {
				_thePackedSprite.PixelSize = value;
			}
		}

		public Vector2 ImageSize {
			get {
				return _thePackedSprite.ImageSize;
			}
		}
		public bool Managed {
			get {
				return _thePackedSprite.Managed;
			}
			set {
				_thePackedSprite.Managed = value;
			}
		}

		public bool Started {
			get {
				return _thePackedSprite.Started;
			}
		}

		public Rect3D ClippingRect {
			get {
				return _thePackedSprite.ClippingRect;
			}
			set {
				_thePackedSprite.ClippingRect = value;
			}
		}

		public bool Clipped {
			get {
				return _thePackedSprite.Clipped;
			}
			set {
				_thePackedSprite.Clipped = value;
			}
		}

		public SpriteRoot.ANCHOR_METHOD Anchor {
			get {
				return _thePackedSprite.Anchor;
			}
			set {
				_thePackedSprite.Anchor = value;
			}
		}

		public Vector3 UnclippedTopLeft {
			get {
				return _thePackedSprite.UnclippedTopLeft;
			}
		}

		public Vector3 UnclippedBottomRight {
			get {
				return _thePackedSprite.UnclippedBottomRight;
			}
		}

		public Vector3 TopLeft {
			get {
				return _thePackedSprite.TopLeft;
			}
		}

		public Vector3 BottomRight {
			get {
				return _thePackedSprite.BottomRight;
			}
		}

		/// <summary>
		/// The mesh interface goes through untouched in both directions, unlike the camera and
		/// transform members, which are converted.
		/// </summary>
		public ISpriteMesh spriteMesh {
			get {
				return _thePackedSprite.spriteMesh;
			}
			set {
				_thePackedSprite.spriteMesh = value;
			}
		}

		public bool AddedToManager {
			get {
				return _thePackedSprite.AddedToManager;
			}
			set {
				_thePackedSprite.AddedToManager = value;
			}
		}

		/// <summary>
		/// prev and next pass ISpriteAnimatable values through unchanged, so callers see whatever
		/// links the sprite stores, not wrappers.
		/// </summary>
		public ISpriteAnimatable prev {
			get {
				return _thePackedSprite.prev;
			}
			set {
				_thePackedSprite.prev = value;
			}
		}

		public ISpriteAnimatable next {
			get {
				return _thePackedSprite.next;
			}
			set {
				_thePackedSprite.next = value;
			}
		}

		public bool useGUILayout {
			get {
				return _thePackedSprite.useGUILayout;
			}
			set {
				_thePackedSprite.useGUILayout = value;
			}
		}

		public bool enabled {
			get {
				return _thePackedSprite.enabled;
			}
			set {
				_thePackedSprite.enabled = value;
			}
		}

		public bool isActiveAndEnabled {
			get {
				return _thePackedSprite.isActiveAndEnabled;
			}
		}

		/// <summary>
		/// Read-only. Each read wraps the sprite's current transform again with ToUnity, so the
		/// result reflects the sprite at that moment.
		/// </summary>
		public IUnityTransform transform {
			get {
				return _thePackedSprite.transform.ToUnity ();
			}
		}
		/// <summary>
		/// The game object is wrapped in the same way as transform: again on each read, and without
		/// a setter.
		/// </summary>
		public IUnityGameObject gameObject {
			get {
				return _thePackedSprite.gameObject.ToUnity ();
			}
		}
		public string tag {
			get {
				return _thePackedSprite.tag;
			}
			set {
				_thePackedSprite.tag = value;
			}
		}

		public string name {
			get {
				return _thePackedSprite.name;
			}
			set {
				_thePackedSprite.name = value;
			}
		}

		public HideFlags hideFlags {
			get {
				return _thePackedSprite.hideFlags;
			}
			set {
				_thePackedSprite.hideFlags = value;
			}
		}


		/// <summary>
		/// Both delegates go straight to the sprite. The wrapper never invokes them itself, so when
		/// they are called and with what arguments is up to the sprite.
		/// </summary>
		public Vector2 GetDefaultPixelSize (PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader)
		{
			return _thePackedSprite.GetDefaultPixelSize (guid2Path, loader);
		}

		/// <summary>
		/// A direct call to the sprite's Start. It runs immediately, whenever the caller invokes
		/// it.
		/// </summary>
		public void Start ()
		{
			_thePackedSprite.Start ();
		}

		/// <summary>
		/// Takes a concrete SpriteRoot rather than an interface and passes it through unconverted.
		/// This differs from SetCamera and TransformBillboarded, which unwrap interface arguments.
		/// </summary>
		public void Copy (SpriteRoot s)
		{
			_thePackedSprite.Copy (s);
		}

		public void InitUVs ()
		{
			_thePackedSprite.InitUVs ();
		}

		public void AddAnimation (UVAnimation anim)
		{
			_thePackedSprite.AddAnimation (anim);
		}

		/// <summary>
		/// Three lookup delegates go through unchanged. The wrapper adds no caching or checks
		/// around them.
		/// </summary>
		public void Aggregate (PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid)
		{
			_thePackedSprite.Aggregate (guid2Path, load, path2Guid);
		}

		/// <summary>
		/// Calls the static PackedSprite.Create and ignores the wrapped instance entirely, so the
		/// result does not depend on which sprite this wrapper holds. ToUnity turns a null result
		/// from Create into a null return instead of a wrapper.
		/// </summary>
		public IUnityPackedSprite Create (string name, Vector3 pos)
		{
			return PackedSprite.Create (name, pos).ToUnity ();
		}

		/// <summary>
		/// Works like the two-argument overload, but also passes the rotation through. It likewise
		/// ignores the wrapped sprite, and a null from Create comes back as null.
		/// </summary>
		public IUnityPackedSprite Create (string name, Vector3 pos, Quaternion rotation)
		{
			return PackedSprite.Create (name, pos, rotation).ToUnity ();
		}

		public void Clear ()
		{
			_thePackedSprite.Clear ();
		}

		public void Setup (float w, float h)
		{
			_thePackedSprite.Setup (w, h);
		}

		public void Setup (float w, float h, Material material)
		{
			_thePackedSprite.Setup (w, h, material);
		}

		public void CopyAll (SpriteRoot s)
		{
			_thePackedSprite.CopyAll (s);
		}

		/// <summary>
		/// Returns the sprite's boolean result unchanged. The elapsed time is passed through
		/// without scaling or clamping.
		/// </summary>
		public bool StepAnim (float time)
		{
			return _thePackedSprite.StepAnim (time);
		}

		/// <summary>
		/// The six PlayAnim overloads select an animation by object, index or name, with or without
		/// a starting frame. Overload resolution at the call site decides which one runs, and each
		/// maps to the sprite overload with the same parameters.
		/// </summary>
		public void PlayAnim (UVAnimation anim, int frame)
		{
			_thePackedSprite.PlayAnim (anim, frame);
		}

		public void PlayAnim (UVAnimation anim)
		{
			_thePackedSprite.PlayAnim (anim);
		}

		public void PlayAnim (int index, int frame)
		{
			_thePackedSprite.PlayAnim (index, frame);
		}

		public void PlayAnim (int index)
		{
			_thePackedSprite.PlayAnim (index);
		}

		public void PlayAnim (string name, int frame)
		{
			_thePackedSprite.PlayAnim (name, frame);
		}

		public void PlayAnim (string name)
		{
			_thePackedSprite.PlayAnim (name);
		}

		/// <summary>
		/// The reverse-playback overloads mirror PlayAnim: each pairs an animation object, index or
		/// name with an optional frame and forwards it unchanged.
		/// </summary>
		public void PlayAnimInReverse (UVAnimation anim)
		{
			_thePackedSprite.PlayAnimInReverse (anim);
		}

		public void PlayAnimInReverse (UVAnimation anim, int frame)
		{
			_thePackedSprite.PlayAnimInReverse (anim, frame);
		}

		public void PlayAnimInReverse (int index)
		{
			_thePackedSprite.PlayAnimInReverse (index);
		}

		public void PlayAnimInReverse (int index, int frame)
		{
			_thePackedSprite.PlayAnimInReverse (index, frame);
		}

		public void PlayAnimInReverse (string name)
		{
			_thePackedSprite.PlayAnimInReverse (name);
		}

		public void PlayAnimInReverse (string name, int frame)
		{
			_thePackedSprite.PlayAnimInReverse (name, frame);
		}

		/// <summary>
		/// DoAnim has three overloads, keyed by index, name or animation object. Each forwards its
		/// argument without checking it.
		/// </summary>
		public void DoAnim (int index)
		{
			_thePackedSprite.DoAnim (index);
		}

		public void DoAnim (string name)
		{
			_thePackedSprite.DoAnim (name);
		}

		public void DoAnim (UVAnimation anim)
		{
			_thePackedSprite.DoAnim (anim);
		}

		/// <summary>
		/// The index reaches the sprite unvalidated. Range checks, if any, are the sprite's
		/// responsibility.
		/// </summary>
		public void SetCurFrame (int index)
		{
			_thePackedSprite.SetCurFrame (index);
		}

		public void SetFrame (UVAnimation anim, int frameNum)
		{
			_thePackedSprite.SetFrame (anim, frameNum);
		}

		public void SetFrame (string anim, int frameNum)
		{
			_thePackedSprite.SetFrame (anim, frameNum);
		}

		public void SetFrame (int anim, int frameNum)
		{
			_thePackedSprite.SetFrame (anim, frameNum);
		}

		public void StopAnim ()
		{
			_thePackedSprite.StopAnim ();
		}

		public void UnpauseAnim ()
		{
			_thePackedSprite.UnpauseAnim ();
		}

		/// <summary>
		/// Returns the raw UVAnimation from the sprite. Animations are not wrapped the way cameras
		/// and transforms are.
		/// </summary>
		public UVAnimation GetCurAnim ()
		{
			return _thePackedSprite.GetCurAnim ();
		}

		public UVAnimation GetAnim (string name)
		{
			return _thePackedSprite.GetAnim (name);
		}

		public int GetStateIndex (string stateName)
		{
			return _thePackedSprite.GetStateIndex (stateName);
		}

		public void SetState (int index)
		{
			_thePackedSprite.SetState (index);
		}

		/// <summary>
		/// The out parameter is filled by the sprite's call and then returned to the caller as set
		/// there. The wrapper never writes errString itself.
		/// </summary>
		public Material GetPackedMaterial (out string errString)
		{
			return _thePackedSprite.GetPackedMaterial (out errString);
		}

		/// <summary>
		/// The field keeps its reference after this call. Any later member call still reaches the
		/// same sprite, in whatever state Delete left it.
		/// </summary>
		public void Delete ()
		{
			_thePackedSprite.Delete ();
		}

		public void Hide (bool tf)
		{
			_thePackedSprite.Hide (tf);
		}

		/// <summary>
		/// The callback is handed to the sprite as is. Whatever arguments the sprite supplies when
		/// the callback fires reach it without wrapping.
		/// </summary>
		public void SetAnimCompleteDelegate (SpriteBase.AnimCompleteDelegate del)
		{
			_thePackedSprite.SetAnimCompleteDelegate (del);
		}

		public void SetAnimFrameDelegate (SpriteBase.AnimFrameDelegate del)
		{
			_thePackedSprite.SetAnimFrameDelegate (del);
		}

		public void SetSpriteResizedDelegate (SpriteRoot.SpriteResizedDelegate del)
		{
			_thePackedSprite.SetSpriteResizedDelegate (del);
		}

		/// <summary>
		/// Set, Add and Remove for the resize callback all pass the delegate through, so how they
		/// combine depends on the sprite's own handling.
		/// </summary>
		public void AddSpriteResizedDelegate (SpriteRoot.SpriteResizedDelegate del)
		{
			_thePackedSprite.AddSpriteResizedDelegate (del);
		}

		public void RemoveSpriteresizedDelegate (SpriteRoot.SpriteResizedDelegate del)
		{
			_thePackedSprite.RemoveSpriteresizedDelegate (del);
		}

		/// <summary>
		/// The frame rate is forwarded unchanged. A zero or negative value gets no special
		/// treatment here.
		/// </summary>
		public void SetFramerate (float fps)
		{
			_thePackedSprite.SetFramerate (fps);
		}

		public void PauseAnim ()
		{
			_thePackedSprite.PauseAnim ();
		}

		public void RevertToStatic ()
		{
			_thePackedSprite.RevertToStatic ();
		}

		public bool IsAnimating ()
		{
			return _thePackedSprite.IsAnimating ();
		}

		/// <summary>
		/// A plain method call on the sprite, made whenever the caller invokes it. The wrapper does
		/// not release its reference afterwards.
		/// </summary>
		public void OnDestroy ()
		{
			_thePackedSprite.OnDestroy ();
		}

		public void CalcEdges ()
		{
			_thePackedSprite.CalcEdges ();
		}

		public void CalcSize ()
		{
			_thePackedSprite.CalcSize ();
		}

		public void SetSize (float w, float h)
		{
			_thePackedSprite.SetSize (w, h);
		}

		/// <summary>
		/// Each truncation takes a fraction argument that is forwarded as given. This layer does
		/// not clamp its range.
		/// </summary>
		public void TruncateRight (float pct)
		{
			_thePackedSprite.TruncateRight (pct);
		}

		public void TruncateLeft (float pct)
		{
			_thePackedSprite.TruncateLeft (pct);
		}

		public void TruncateTop (float pct)
		{
			_thePackedSprite.TruncateTop (pct);
		}

		public void TruncateBottom (float pct)
		{
			_thePackedSprite.TruncateBottom (pct);
		}

		public void Untruncate ()
		{
			_thePackedSprite.Untruncate ();
		}

		public void Unclip ()
		{
			_thePackedSprite.Unclip ();
		}

		public void UpdateUVs ()
		{
			_thePackedSprite.UpdateUVs ();
		}

		/// <summary>
		/// Unwraps the interface transform through TheTransform before the call, so t must not be
		/// null.
		/// </summary>
		public void TransformBillboarded (IUnityTransform t)
		{
			_thePackedSprite.TransformBillboarded (t.TheTransform);
		}

		public void SetColor (Color c)
		{
			_thePackedSprite.SetColor (c);
		}

		/// <summary>
		/// Two overloads give the pixel-to-UV basis either as explicit texture dimensions or as a
		/// Texture. Each is forwarded to the sprite overload with the same parameters.
		/// </summary>
		public void SetPixelToUV (int texWidth, int texHeight)
		{
			_thePackedSprite.SetPixelToUV (texWidth, texHeight);
		}

		public void SetPixelToUV (Texture tex)
		{
			_thePackedSprite.SetPixelToUV (tex);
		}

		public void CalcPixelToUV ()
		{
			_thePackedSprite.CalcPixelToUV ();
		}

		public void SetTexture (Texture2D tex)
		{
			_thePackedSprite.SetTexture (tex);
		}

		public void SetMaterial (Material mat)
		{
			_thePackedSprite.SetMaterial (mat);
		}

		public void UpdateCamera ()
		{
			_thePackedSprite.UpdateCamera ();
		}

		public void SetCamera ()
		{
			_thePackedSprite.SetCamera ();
		}

		/// <summary>
		/// Unwraps the camera through TheCamera, so c must not be null. The parameterless SetCamera
		/// overload passes no camera and leaves the choice to the sprite.
		/// </summary>
		public void SetCamera (IUnityCamera c)
		{
			_thePackedSprite.SetCamera (c.TheCamera);
		}

		public bool IsHidden ()
		{
			return _thePackedSprite.IsHidden ();
		}

		/// <summary>
		/// The three bleed-compensation overloads take no argument, two floats or a Vector2, and
		/// each goes to the matching sprite overload.
		/// </summary>
		public void SetBleedCompensation ()
		{
			_thePackedSprite.SetBleedCompensation ();
		}

		public void SetBleedCompensation (float x, float y)
		{
			_thePackedSprite.SetBleedCompensation (x, y);
		}

		public void SetBleedCompensation (Vector2 xy)
		{
			_thePackedSprite.SetBleedCompensation (xy);
		}

		public void SetPlane (SpriteRoot.SPRITE_PLANE p)
		{
			_thePackedSprite.SetPlane (p);
		}

		public void SetWindingOrder (SpriteRoot.WINDING_ORDER order)
		{
			_thePackedSprite.SetWindingOrder (order);
		}

		public void SetDrawLayer (int layer)
		{
			_thePackedSprite.SetDrawLayer (layer);
		}

		public void SetFrameInfo (SPRITE_FRAME fInfo)
		{
			_thePackedSprite.SetFrameInfo (fInfo);
		}

		public void SetUVs (Rect uv)
		{
			_thePackedSprite.SetUVs (uv);
		}

		public void SetUVsFromPixelCoords (Rect pxCoords)
		{
			_thePackedSprite.SetUVsFromPixelCoords (pxCoords);
		}

		public Rect GetUVs ()
		{
			return _thePackedSprite.GetUVs ();
		}

		public Vector3[] GetVertices ()
		{
			return _thePackedSprite.GetVertices ();
		}

		public Vector3 GetCenterPoint ()
		{
			return _thePackedSprite.GetCenterPoint ();
		}

		public void SetAnchor (SpriteRoot.ANCHOR_METHOD a)
		{
			_thePackedSprite.SetAnchor (a);
		}

		public void SetOffset (Vector3 o)
		{
			_thePackedSprite.SetOffset (o);
		}

		/// <summary>
		/// The coordinate conversions return the sprite's result unchanged. The int overloads go to
		/// the sprite's int overloads and are not converted to Vector2 in the wrapper.
		/// </summary>
		public Vector2 PixelSpaceToUVSpace (Vector2 xy)
		{
			return _thePackedSprite.PixelSpaceToUVSpace (xy);
		}

		public Vector2 PixelSpaceToUVSpace (int x, int y)
		{
			return _thePackedSprite.PixelSpaceToUVSpace (x, y);
		}

		public Vector2 PixelCoordToUVCoord (Vector2 xy)
		{
			return _thePackedSprite.PixelCoordToUVCoord (xy);
		}

		public Vector2 PixelCoordToUVCoord (int x, int y)
		{
			return _thePackedSprite.PixelCoordToUVCoord (x, y);
		}

		public void DoMirror ()
		{
			_thePackedSprite.DoMirror ();
		}

		public void OnDrawGizmosSelected ()
		{
			_thePackedSprite.OnDrawGizmosSelected ();
		}

		public void OnDrawGizmos ()
		{
			_thePackedSprite.OnDrawGizmos ();
		}

		/// <summary>
		/// The method name is resolved by the wrapped sprite's own Invoke call. Methods declared on
		/// this wrapper are never the target.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			_thePackedSprite.Invoke (methodName, time);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			_thePackedSprite.InvokeRepeating (methodName, time, repeatRate);
		}

		public void CancelInvoke ()
		{
			_thePackedSprite.CancelInvoke ();
		}

		public void CancelInvoke (string methodName)
		{
			_thePackedSprite.CancelInvoke (methodName);
		}

		public bool IsInvoking (string methodName)
		{
			return _thePackedSprite.IsInvoking (methodName);
		}

		public bool IsInvoking ()
		{
			return _thePackedSprite.IsInvoking ();
		}

		/// <summary>
		/// Coroutines run on the wrapped sprite, so its lifetime, not the wrapper's, governs them.
		/// The returned Coroutine is the sprite's handle.
		/// </summary>
		public Coroutine StartCoroutine (System.Collections.IEnumerator routine)
		{
			return _thePackedSprite.StartCoroutine (routine);
		}

		/// <summary>
		/// Forwards to the same StartCoroutine call as the overload above, so the two give the same
		/// result.
		/// </summary>
		public Coroutine StartCoroutine_Auto (System.Collections.IEnumerator routine)
		{
			return _thePackedSprite.StartCoroutine (routine);
		}

		public Coroutine StartCoroutine (string methodName, object value)
		{
			return _thePackedSprite.StartCoroutine (methodName, value);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return _thePackedSprite.StartCoroutine (methodName);
		}

		/// <summary>
		/// The three StopCoroutine overloads take a name, an enumerator or a Coroutine handle. A
		/// handle from this wrapper's StartCoroutine belongs to the sprite, which is where this
		/// call sends it.
		/// </summary>
		public void StopCoroutine (string methodName)
		{
			_thePackedSprite.StopCoroutine (methodName);
		}

		public void StopCoroutine (System.Collections.IEnumerator routine)
		{
			_thePackedSprite.StopCoroutine (routine);
		}

		public void StopCoroutine (Coroutine routine)
		{
			_thePackedSprite.StopCoroutine (routine);
		}

		public void StopAllCoroutines ()
		{
			_thePackedSprite.StopAllCoroutines ();
		}

		/// <summary>
		/// The component queries return raw Component values with no ToUnity wrapping. Searches
		/// start from the wrapped sprite, so results match a direct call on it.
		/// </summary>
		public Component GetComponent (System.Type type)
		{
			return _thePackedSprite.GetComponent (type);
		}

		public Component GetComponent (string type)
		{
			return _thePackedSprite.GetComponent (type);
		}

		public Component GetComponentInChildren (System.Type t)
		{
			return _thePackedSprite.GetComponentInChildren (t);
		}

		public Component[] GetComponentsInChildren (System.Type t)
		{
			return _thePackedSprite.GetComponentsInChildren (t);
		}

		public Component[] GetComponentsInChildren (System.Type t, bool includeInactive)
		{
			return _thePackedSprite.GetComponentsInChildren (t, includeInactive);
		}

		public Component GetComponentInParent (System.Type t)
		{
			return _thePackedSprite.GetComponentInParent (t);
		}

		public Component[] GetComponentsInParent (System.Type t)
		{
			return _thePackedSprite.GetComponentsInParent (t);
		}

		public Component[] GetComponentsInParent (System.Type t, bool includeInactive)
		{
			return _thePackedSprite.GetComponentsInParent (t, includeInactive);
		}

		public Component[] GetComponents (System.Type type)
		{
			return _thePackedSprite.GetComponents (type);
		}

		/// <summary>
		/// Compares against the sprite's tag, the same value the tag property exposes.
		/// </summary>
		public bool CompareTag (string tag)
		{
			return _thePackedSprite.CompareTag (tag);
		}

		/// <summary>
		/// SendMessageUpwards, SendMessage and BroadcastMessage, with their overloads, all start
		/// from the wrapped sprite. Receivers are found relative to it, and this wrapper is never a
		/// receiver.
		/// </summary>
		public void SendMessageUpwards (string methodName, object value, SendMessageOptions options)
		{
			_thePackedSprite.SendMessageUpwards (methodName, value, options);
		}

		public void SendMessageUpwards (string methodName, object value)
		{
			_thePackedSprite.SendMessageUpwards (methodName, value);
		}

		public void SendMessageUpwards (string methodName)
		{
			_thePackedSprite.SendMessageUpwards (methodName);
		}

		public void SendMessageUpwards (string methodName, SendMessageOptions options)
		{
			_thePackedSprite.SendMessageUpwards (methodName, options);
		}

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			_thePackedSprite.SendMessage (methodName, value, options);
		}

		public void SendMessage (string methodName, object value)
		{
			_thePackedSprite.SendMessage (methodName, value);
		}

		public void SendMessage (string methodName)
		{
			_thePackedSprite.SendMessage (methodName);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			_thePackedSprite.SendMessage (methodName, options);
		}

		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options)
		{
			_thePackedSprite.BroadcastMessage (methodName, parameter, options);
		}

		public void BroadcastMessage (string methodName, object parameter)
		{
			_thePackedSprite.BroadcastMessage (methodName, parameter);
		}

		public void BroadcastMessage (string methodName)
		{
			_thePackedSprite.BroadcastMessage (methodName);
		}

		public void BroadcastMessage (string methodName, SendMessageOptions options)
		{
			_thePackedSprite.BroadcastMessage (methodName, options);
		}

		/// <summary>
		/// Returns the sprite's ID. Because CreateInstance builds a new wrapper on every call,
		/// separate wrappers of the same sprite report the same ID even though they are different
		/// objects.
		/// </summary>
		public int GetInstanceID ()
		{
			return _thePackedSprite.GetInstanceID ();
		}
		

	}
}
