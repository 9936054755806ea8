/*
 * Declares a sprite component as an interface, covering animation states, frame data, size,
 * anchoring, clipping, color, camera and UV control. These are followed by the MonoBehaviour
 * members also found on IUnityMonoBehaviour. ThePackedSprite reaches the concrete PackedSprite,
 * and many members use the sprite library's own types directly, such as SpriteRoot, UVAnimation
 * and CSpriteFrame. Transform, gameObject, RenderCamera and Create use wrapper interfaces instead.
 * Throughout, an animation can be named by UVAnimation object, by integer index or by string name.
 */
using UnityEngine;
using System;
using System.Collections;

namespace UnityWrappers
{
	public interface IUnityPackedSprite
	{
		PackedSprite ThePackedSprite 
		{ 
			get;
			set;
		}

		/// <summary>
		/// States is settable, while DefaultState and DefaultFrame below are read-only.
		/// </summary>
		TextureAnim[] States
		{
			get;
			set;
		}

		CSpriteFrame DefaultFrame
		{
			get;
		}

		TextureAnim DefaultState
		{
			get;
		}

		bool SupportsArbitraryAnimations
		{
			get;
		}

		bool DoNotTrimImages
		{
			get;
			set;
		}

		Texture2D[] SourceTextures
		{
			get;
		}

		CSpriteFrame[] SpriteFrames
		{
			get;
		}

		bool Animating
		{
			get;
			set;
		}

		/// <summary>
		/// Settable alongside Animating, so the current animation index can be changed directly as
		/// well as through PlayAnim or DoAnim.
		/// </summary>
		int CurAnimIndex
		{
			get;
			set;
		}

		Color Color
		{
			get;
			set;
		}

		/// <summary>
		/// Typed as the IUnityCamera wrapper, matching SetCamera(IUnityCamera) further down.
		/// </summary>
		IUnityCamera RenderCamera
		{
			get;
			set;		
		}

		Vector2 PixelSize
		{
			get;
			set;
		}

		Vector2 ImageSize
		{
			get;
		}

		bool Managed
		{
			get;
			set;
		}

		bool Started
		{
			get;
		}

		/// <summary>
		/// A Rect3D clipping region that pairs with the Clipped flag and with Unclip below.
		/// </summary>
		Rect3D ClippingRect
		{
			get;
			set;
		}

		bool Clipped
		{
			get;
			set;
		}

		SpriteRoot.ANCHOR_METHOD Anchor
		{
			get;
			set;
		}

		Vector3 UnclippedTopLeft
		{
			get;
		}

		Vector3 UnclippedBottomRight
		{
			get;
		}

		Vector3 TopLeft
		{
			get;
		}

		Vector3 BottomRight
		{
			get;
		}

		ISpriteMesh spriteMesh
		{
			get;
			set;
		}

		bool AddedToManager
		{
			get;
			set;
		}

		/// <summary>
		/// Settable links to neighbouring ISpriteAnimatable objects, one in each direction.
		/// </summary>
		ISpriteAnimatable prev
		{
			get;
			set;
		}

		ISpriteAnimatable next
		{
			get;
			set;	
		}

		/// <summary>
		/// From here the properties repeat those of IUnityMonoBehaviour, except TheMonoBehaviour.
		/// </summary>
		bool useGUILayout
		{
			get;
			set;
		}

		bool enabled
		{
			get;
			set;
		}

		bool isActiveAndEnabled
		{
			get;
		}
	
		IUnityTransform transform
		{
			get;
		}
	
		IUnityGameObject gameObject
		{
			get;
		}
	
		string tag
		{
			get;
			set;
		}
	
		string name
		{
			get;
			set;
		}
	
		HideFlags hideFlags
		{
			get;
			set;
		}
	
		/// <summary>
		/// Takes its path lookup and asset loading steps as delegates supplied by the caller rather
		/// than fixing them in the interface.
		/// </summary>
		Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader);

		void Start();

		void Copy(SpriteRoot s);

		void InitUVs();

		void AddAnimation(UVAnimation anim);

		/// <summary>
		/// Uses the same path lookup as GetDefaultPixelSize, plus a load delegate and a reverse
		/// path-to-GUID delegate.
		/// </summary>
		void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);

		/// <summary>
		/// Both forms return a new IUnityPackedSprite wrapper; one takes a rotation and the other
		/// has no orientation argument.
		/// </summary>
		IUnityPackedSprite Create(string name, Vector3 pos);
		IUnityPackedSprite Create(string name, Vector3 pos, Quaternion rotation);

		void Clear();

		void Setup(float w, float h);
		void Setup(float w, float h, Material material);

		void CopyAll(SpriteRoot s);

		/// <summary>
		/// StepAnim is the only animation method that takes a time value and returns a result; the
		/// play, do and set methods below are void.
		/// </summary>
		bool StepAnim(float time);

		/// <summary>
		/// Each PlayAnim and PlayAnimInReverse form takes the animation as a UVAnimation, index or
		/// name, with an optional starting frame number.
		/// </summary>
		void PlayAnim(UVAnimation anim, int frame);
		void PlayAnim(UVAnimation anim);
		void PlayAnim(int index, int frame);
		void PlayAnim(int index);
		void PlayAnim(string name, int frame);
		void PlayAnim(string name);

		void PlayAnimInReverse(UVAnimation anim);
		void PlayAnimInReverse(UVAnimation anim, int frame);
		void PlayAnimInReverse(int index);
		void PlayAnimInReverse(int index, int frame);
		void PlayAnimInReverse(string name);
		void PlayAnimInReverse(string name, int frame);

		void DoAnim(int index);
		void DoAnim(string name);
		void DoAnim(UVAnimation anim);	
		void SetCurFrame(int index);

		/// <summary>
		/// SetFrame pairs an animation, in any of the three forms, with a frame number, while
		/// SetCurFrame takes only an index.
		/// </summary>
		void SetFrame(UVAnimation anim, int frameNum);
		void SetFrame(string anim, int frameNum);
		void SetFrame(int anim, int frameNum);

		void StopAnim();
		void UnpauseAnim();
		UVAnimation GetCurAnim();
		UVAnimation GetAnim(string name);
		int GetStateIndex(string stateName);
		void SetState(int index);

		/// <summary>
		/// Returns the material and reports any problem through errString.
		/// </summary>
		Material GetPackedMaterial(out string errString);

		void Delete();
		void Hide(bool tf);

		/// <summary>
		/// Animation callbacks use delegate types declared on SpriteBase, while resize callbacks
		/// use those on SpriteRoot.
		/// </summary>
		void SetAnimCompleteDelegate(SpriteBase.AnimCompleteDelegate del);
		void SetAnimFrameDelegate(SpriteBase.AnimFrameDelegate del);

		// called when a sprite is done changing size
		void SetSpriteResizedDelegate(SpriteRoot.SpriteResizedDelegate del);
		/// <summary>
		/// The remove method is spelled RemoveSpriteresizedDelegate, so callers must use that exact
		/// name.
		/// </summary>
		void AddSpriteResizedDelegate(SpriteRoot.SpriteResizedDelegate del);
		void RemoveSpriteresizedDelegate(SpriteRoot.SpriteResizedDelegate del);

		void SetFramerate(float fps);
		void PauseAnim();
		void RevertToStatic();
		bool IsAnimating();

		void OnDestroy();

		void CalcEdges();
		void CalcSize();
		void SetSize(float w, float h);

		void TruncateRight(float pct);
		void TruncateLeft(float pct);
		void TruncateTop(float pct);
		void TruncateBottom(float pct);
		void Untruncate();

		void Unclip();

		void UpdateUVs();

		void TransformBillboarded(IUnityTransform t);

		void SetColor(Color c);
		/// <summary>
		/// The pixel-to-UV ratio can come from explicit texture width and height, from a Texture,
		/// or from CalcPixelToUV.
		/// </summary>
		void SetPixelToUV(int texWidth, int texHeight);
		void SetPixelToUV(Texture tex);
		void CalcPixelToUV();

		void SetTexture(Texture2D tex);
		void SetMaterial(Material mat);
	
		void UpdateCamera();
		void SetCamera();
		void SetCamera(IUnityCamera c);

		bool IsHidden();

		/// <summary>
		/// Bleed compensation has a no-argument form, plus x and y given separately or as one
		/// Vector2.
		/// </summary>
		void SetBleedCompensation();
		void SetBleedCompensation(float x, float y);
		void SetBleedCompensation(Vector2 xy);

		void SetPlane(SpriteRoot.SPRITE_PLANE p);

		void SetWindingOrder(SpriteRoot.WINDING_ORDER order);

		void SetDrawLayer(int layer);

		void SetFrameInfo(SPRITE_FRAME fInfo);
		void SetUVs(Rect uv);
		void SetUVsFromPixelCoords(Rect pxCoords);
		Rect GetUVs();

		Vector3[] GetVertices();
		Vector3 GetCenterPoint();

		void SetAnchor(SpriteRoot.ANCHOR_METHOD a);
	
		void SetOffset(Vector3 o);
	
		/// <summary>
		/// Both conversions accept either a Vector2 or separate int coordinates.
		/// </summary>
		Vector2 PixelSpaceToUVSpace(Vector2 xy);
		Vector2 PixelSpaceToUVSpace(int x, int y);
		Vector2 PixelCoordToUVCoord(Vector2 xy);
		Vector2 PixelCoordToUVCoord(int x, int y);

		void DoMirror();

		void OnDrawGizmosSelected();
		void OnDrawGizmos();
		/// <summary>
		/// These methods match IUnityMonoBehaviour's except that print is absent.
		/// IUnityPackedSprite does not extend that interface, so a sprite wrapper cannot be passed
		/// where an IUnityMonoBehaviour is expected.
		/// </summary>
		void Invoke(string methodName, float time);
		void InvokeRepeating(string methodName, float time, float repeatRate);
		void CancelInvoke();
		void CancelInvoke(string methodName);
		bool IsInvoking(string methodName);
		bool IsInvoking();
		Coroutine StartCoroutine(IEnumerator routine);
		Coroutine StartCoroutine_Auto(IEnumerator routine);
		Coroutine StartCoroutine(string methodName, object value);
		Coroutine StartCoroutine(string methodName);
		void StopCoroutine(string methodName);
		void StopCoroutine(IEnumerator routine);
		void StopCoroutine(Coroutine routine);
		void StopAllCoroutines();
		Component GetComponent(Type type);
		Component GetComponent(string type);
		Component GetComponentInChildren(Type t);
		Component[] GetComponentsInChildren(Type t);
		Component[] GetComponentsInChildren(Type t, bool includeInactive);
		Component GetComponentInParent(Type t);
		Component[] GetComponentsInParent(Type t);
		Component[] GetComponentsInParent(Type t, bool includeInactive);
		Component[] GetComponents(Type type);
		bool CompareTag(string tag);
		void SendMessageUpwards(string methodName, object value, SendMessageOptions options);
		void SendMessageUpwards(string methodName, object value);
		void SendMessageUpwards(string methodName);
		void SendMessageUpwards(string methodName, SendMessageOptions options);
		void SendMessage(string methodName, object value, SendMessageOptions options);
		void SendMessage(string methodName, object value);
		void SendMessage(string methodName);
		void SendMessage(string methodName, SendMessageOptions options);
		void BroadcastMessage(string methodName, object parameter, SendMessageOptions options);
		void BroadcastMessage(string methodName, object parameter);
		void BroadcastMessage(string methodName);
		void BroadcastMessage(string methodName, SendMessageOptions options);
		int GetInstanceID();    
	}
}
