/*
 * Gathers source textures into sprite frames and a packed material, using path, GUID and
 * asset-loading delegates supplied by the caller.
 */
using UnityEngine;

/// <summary>
/// Aggregate takes these as parameters, so the caller decides how paths and assets are resolved.
/// </summary>
public delegate UnityEngine.Object LoadAssetDelegate(string path, System.Type type);
public delegate string PathFromGUIDDelegate(string path);

public interface ISpriteAggregator
{
	void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);
	Texture2D[] SourceTextures { get; }
	CSpriteFrame[] SpriteFrames { get; }
	Material GetPackedMaterial(out string errString);
	CSpriteFrame DefaultFrame { get; }
	void SetUVs(Rect uvs);
	GameObject gameObject { get; }
	bool DoNotTrimImages { get; }
}
