// Stands in for EZGUI's SpriteRoot: a sprite's size, anchor, colour, UVs, camera, clipping and visibility; nothing renders, it keeps what it is given.
using System.Collections.Generic;
using UnityEngine;

public abstract class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD { UPPER_LEFT, UPPER_CENTER, UPPER_RIGHT, MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, TEXTURE_OFFSET }
	public enum SPRITE_PLANE { XY, XZ, YZ }
	public enum WINDING_ORDER { CCW, CW }
	public delegate void SpriteResizedDelegate(float newWidth, float newHeight, SpriteRoot sprite);

	public SPRITE_PLANE plane = SPRITE_PLANE.XY;
	public WINDING_ORDER winding = WINDING_ORDER.CW;
	public float width;
	public float height;
	public Vector2 bleedCompensation;
	public ANCHOR_METHOD anchor = ANCHOR_METHOD.TEXTURE_OFFSET;
	public Vector3 offset;
	public Color color = Color.white;
	public int drawLayer;

	protected Rect uvRect;
	protected Vector2 pixelsPerUV;
	protected Material material;
	protected Texture texture;
	protected bool hidden;
	protected Vector3 topLeft, bottomRight;
	protected float truncateLeft, truncateRight, truncateTop, truncateBottom;
	readonly List<SpriteResizedDelegate> resizedDelegates = new List<SpriteResizedDelegate>();

	public Color Color { get { return color; } set { SetColor(value); } }
	public Camera RenderCamera { get; set; }
	public Vector2 PixelSize { get; set; }
	public Vector2 ImageSize { get { return new Vector2(uvRect.width * pixelsPerUV.x, uvRect.height * pixelsPerUV.y); } }
	public bool Managed { get; set; }
	public bool Started { get; private set; }
	public bool AddedToManager { get; set; }
	public ISpriteMesh spriteMesh { get; set; }

	Rect3D clippingRect;
	public Rect3D ClippingRect { get { return clippingRect; } set { clippingRect = value; Clipped = true; } }
	public bool Clipped { get; set; }

	public ANCHOR_METHOD Anchor { get { return anchor; } set { SetAnchor(value); } }
	public Vector3 UnclippedTopLeft { get { return topLeft; } }
	public Vector3 UnclippedBottomRight { get { return bottomRight; } }
	/// <summary>
	/// TopLeft and BottomRight ignore clipping here, so they always equal the unclipped corners; in
	/// EZGUI they give the corners of the clipped sprite.
	/// </summary>
	public Vector3 TopLeft { get { return topLeft; } }
	public Vector3 BottomRight { get { return bottomRight; } }

	public virtual void Start()
	{
		Started = true;
		CalcEdges();
	}

	public virtual void OnDestroy()
	{
	}

	public virtual Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader)
	{
		return PixelSize;
	}

	public virtual void Copy(SpriteRoot s)
	{
		plane = s.plane;
		winding = s.winding;
		width = s.width;
		height = s.height;
		bleedCompensation = s.bleedCompensation;
		anchor = s.anchor;
		offset = s.offset;
		color = s.color;
		drawLayer = s.drawLayer;
		uvRect = s.uvRect;
		pixelsPerUV = s.pixelsPerUV;
		material = s.material;
		texture = s.texture;
		RenderCamera = s.RenderCamera;
		PixelSize = s.PixelSize;
		CalcEdges();
	}

	public virtual void InitUVs()
	{
	}

	public virtual void Clear()
	{
		uvRect = new Rect();
	}

	public void Setup(float w, float h)
	{
		SetSize(w, h);
	}

	public void Setup(float w, float h, Material material)
	{
		SetMaterial(material);
		SetSize(w, h);
	}

	public void Delete()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// This only stores the flag, because nothing renders here; EZGUI also turns the sprite's
	/// renderer off.
	/// </summary>
	public virtual void Hide(bool tf)
	{
		hidden = tf;
	}

	public bool IsHidden()
	{
		return hidden;
	}

	public void SetSpriteResizedDelegate(SpriteResizedDelegate del)
	{
		resizedDelegates.Clear();
		AddSpriteResizedDelegate(del);
	}

	public void AddSpriteResizedDelegate(SpriteResizedDelegate del)
	{
		if (del != null) resizedDelegates.Add(del);
	}

	public void RemoveSpriteresizedDelegate(SpriteResizedDelegate del)
	{
		resizedDelegates.Remove(del);
	}

	// The corners, from the size, the anchor and the offset.
	public void CalcEdges()
	{
		float fromLeft = 0.5f, fromTop = 0.5f;
		switch (anchor)
		{
			case ANCHOR_METHOD.UPPER_LEFT: fromLeft = 0f; fromTop = 0f; break;
			case ANCHOR_METHOD.UPPER_CENTER: fromTop = 0f; break;
			case ANCHOR_METHOD.UPPER_RIGHT: fromLeft = 1f; fromTop = 0f; break;
			case ANCHOR_METHOD.MIDDLE_LEFT: fromLeft = 0f; break;
			case ANCHOR_METHOD.MIDDLE_RIGHT: fromLeft = 1f; break;
			case ANCHOR_METHOD.BOTTOM_LEFT: fromLeft = 0f; fromTop = 1f; break;
			case ANCHOR_METHOD.BOTTOM_CENTER: fromTop = 1f; break;
			case ANCHOR_METHOD.BOTTOM_RIGHT: fromLeft = 1f; fromTop = 1f; break;
		}
		topLeft = new Vector3(-width * fromLeft, height * fromTop, 0f) + offset;
		bottomRight = topLeft + new Vector3(width, -height, 0f);
	}

	public void CalcSize()
	{
		CalcEdges();
	}

	public virtual void SetSize(float w, float h)
	{
		width = w;
		height = h;
		CalcEdges();
		foreach (var del in resizedDelegates.ToArray()) del(width, height, this);
	}

	/// <summary>
	/// Truncation is only stored here and changes neither the corners nor the UVs; in EZGUI it
	/// trims the drawn sprite and its UVs.
	/// </summary>
	public void TruncateRight(float pct) { truncateRight = Mathf.Clamp01(pct); }
	public void TruncateLeft(float pct) { truncateLeft = Mathf.Clamp01(pct); }
	public void TruncateTop(float pct) { truncateTop = Mathf.Clamp01(pct); }
	public void TruncateBottom(float pct) { truncateBottom = Mathf.Clamp01(pct); }

	public void Untruncate()
	{
		truncateLeft = truncateRight = truncateTop = truncateBottom = 0f;
	}

	public void Unclip()
	{
		Clipped = false;
	}

	/// <summary>
	/// This and the other rendering hooks have empty bodies because no mesh exists here; EZGUI
	/// writes the UVs into the sprite's mesh.
	/// </summary>
	public virtual void UpdateUVs()
	{
	}

	public void TransformBillboarded(Transform t)
	{
	}

	public virtual void SetColor(Color c)
	{
		color = c;
	}

	public void SetPixelToUV(int texWidth, int texHeight)
	{
		pixelsPerUV = new Vector2(texWidth, texHeight);
	}

	/// <summary>
	/// This only stores the texture and leaves pixelsPerUV as it was, so the pixel conversions
	/// below stay zero until SetPixelToUV(width, height) is called; EZGUI takes the size from the
	/// texture.
	/// </summary>
	public void SetPixelToUV(Texture tex)
	{
		texture = tex;
	}

	public void CalcPixelToUV()
	{
	}

	public virtual void SetTexture(Texture2D tex)
	{
		texture = tex;
	}

	public virtual void SetMaterial(Material mat)
	{
		material = mat;
	}

	public void UpdateCamera()
	{
	}

	public void SetCamera()
	{
		SetCamera(RenderCamera);
	}

	public virtual void SetCamera(Camera c)
	{
		RenderCamera = c;
	}

	public void SetBleedCompensation() { SetBleedCompensation(bleedCompensation); }
	public void SetBleedCompensation(float x, float y) { SetBleedCompensation(new Vector2(x, y)); }
	public void SetBleedCompensation(Vector2 xy) { bleedCompensation = xy; }

	public void SetPlane(SPRITE_PLANE p) { plane = p; }
	public void SetWindingOrder(WINDING_ORDER order) { winding = order; }
	public void SetDrawLayer(int layer) { drawLayer = layer; }

	public virtual void SetFrameInfo(SPRITE_FRAME fInfo)
	{
	}

	public virtual void SetUVs(Rect uv)
	{
		uvRect = uv;
	}

	public void SetUVsFromPixelCoords(Rect pxCoords)
	{
		var topLeftUV = PixelCoordToUVCoord((int)pxCoords.x, (int)pxCoords.yMax);
		var size = PixelSpaceToUVSpace((int)pxCoords.width, (int)pxCoords.height);
		SetUVs(new Rect(topLeftUV.x, topLeftUV.y, size.x, size.y));
	}

	public Rect GetUVs()
	{
		return uvRect;
	}

	public Vector3[] GetVertices()
	{
		return new[] { topLeft, new Vector3(topLeft.x, bottomRight.y, topLeft.z), bottomRight, new Vector3(bottomRight.x, topLeft.y, topLeft.z) };
	}

	public Vector3 GetCenterPoint()
	{
		return (topLeft + bottomRight) * 0.5f;
	}

	public void SetAnchor(ANCHOR_METHOD a)
	{
		anchor = a;
		CalcEdges();
	}

	public void SetOffset(Vector3 o)
	{
		offset = o;
		CalcEdges();
	}

	// Pixels to UVs over the texture size given to SetPixelToUV; zero without one.
	public Vector2 PixelSpaceToUVSpace(Vector2 xy)
	{
		if (pixelsPerUV.x == 0f || pixelsPerUV.y == 0f) return Vector2.zero;
		return new Vector2(xy.x / pixelsPerUV.x, xy.y / pixelsPerUV.y);
	}

	public Vector2 PixelSpaceToUVSpace(int x, int y)
	{
		return PixelSpaceToUVSpace(new Vector2(x, y));
	}

	// Pixel coordinates count down from the top of the texture, UVs up from its bottom.
	public Vector2 PixelCoordToUVCoord(Vector2 xy)
	{
		var uv = PixelSpaceToUVSpace(xy);
		return pixelsPerUV.y == 0f ? uv : new Vector2(uv.x, 1f - uv.y);
	}

	public Vector2 PixelCoordToUVCoord(int x, int y)
	{
		return PixelCoordToUVCoord(new Vector2(x, y));
	}

	public virtual void DoMirror()
	{
	}

	public virtual void OnDrawGizmosSelected()
	{
	}

	public virtual void OnDrawGizmos()
	{
	}
}
