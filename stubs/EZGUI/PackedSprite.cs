// Stands in for EZGUI's PackedSprite: a sprite whose frames come from a packed atlas, with its states (named animations); it keeps which animation and frame it was told to show.
using System.Collections.Generic;
using UnityEngine;

public class PackedSprite : SpriteBase
{
	public TextureAnim[] States = new TextureAnim[0];
	public int defaultAnim;
	public bool DoNotTrimImages { get; set; }

	readonly List<UVAnimation> animations = new List<UVAnimation>();
	UVAnimation curAnim;
	int curFrame;

	public int CurAnimIndex { get; set; }
	public CSpriteFrame DefaultFrame { get { return null; } }
	public TextureAnim DefaultState { get { return defaultAnim >= 0 && defaultAnim < States.Length ? States[defaultAnim] : null; } }
	public bool SupportsArbitraryAnimations { get { return true; } }
	public Texture2D[] SourceTextures { get { return new Texture2D[0]; } }
	public CSpriteFrame[] SpriteFrames { get { return new CSpriteFrame[0]; } }

	public static PackedSprite Create(string name, Vector3 pos)
	{
		var go = new GameObject(name);
		go.transform.position = pos;
		return go.AddComponent<PackedSprite>();
	}

	public static PackedSprite Create(string name, Vector3 pos, Quaternion rotation)
	{
		var sprite = Create(name, pos);
		sprite.transform.rotation = rotation;
		return sprite;
	}

	// Each state becomes the animation of the same index and name.
	public override void Start()
	{
		if (animations.Count == 0)
		{
			foreach (var state in States) AddAnimation(new UVAnimation { name = state == null ? null : state.name });
		}
		base.Start();
	}

	public override void Copy(SpriteRoot s)
	{
		base.Copy(s);
		var packed = s as PackedSprite;
		if (packed == null) return;
		States = packed.States;
		defaultAnim = packed.defaultAnim;
		animations.Clear();
		animations.AddRange(packed.animations);
	}

	public void CopyAll(SpriteRoot s)
	{
		Copy(s);
	}

	public void AddAnimation(UVAnimation anim)
	{
		anim.index = animations.Count;
		animations.Add(anim);
	}

	public void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid)
	{
	}

	public Material GetPackedMaterial(out string errString)
	{
		errString = material == null ? "Sprite \"" + name + "\" has no material." : null;
		return material;
	}

	public void PlayAnim(UVAnimation anim, int frame)
	{
		if (anim == null) return;
		curAnim = anim;
		CurAnimIndex = anim.index;
		curFrame = frame;
		// This only records the animation and frame, and no frame is shown or stepped later; EZGUI
		// also sets the sprite's UVs to the frame and advances it each update.
		Animating = true;
	}

	public void PlayAnim(UVAnimation anim) { PlayAnim(anim, 0); }
	public void PlayAnim(int index, int frame) { if (index >= 0 && index < animations.Count) PlayAnim(animations[index], frame); }
	public void PlayAnim(int index) { PlayAnim(index, 0); }
	public void PlayAnim(string name, int frame) { PlayAnim(GetAnim(name), frame); }
	public void PlayAnim(string name) { PlayAnim(name, 0); }

	/// <summary>
	/// Each PlayAnimInReverse overload plays forward from the given frame here, unlike EZGUI, which
	/// plays the animation's frames in reverse order.
	/// </summary>
	public void PlayAnimInReverse(UVAnimation anim) { PlayAnim(anim); }
	public void PlayAnimInReverse(UVAnimation anim, int frame) { PlayAnim(anim, frame); }
	public void PlayAnimInReverse(int index) { PlayAnim(index); }
	public void PlayAnimInReverse(int index, int frame) { PlayAnim(index, frame); }
	public void PlayAnimInReverse(string name) { PlayAnim(name); }
	public void PlayAnimInReverse(string name, int frame) { PlayAnim(name, frame); }

	// Starts the animation unless it is the one already playing.
	public void DoAnim(UVAnimation anim) { if (curAnim != anim || !Animating) PlayAnim(anim); }
	public void DoAnim(int index) { if (index >= 0 && index < animations.Count) DoAnim(animations[index]); }
	public void DoAnim(string name) { DoAnim(GetAnim(name)); }

	public void SetCurFrame(int index)
	{
		curFrame = index;
	}

	public void SetFrame(UVAnimation anim, int frameNum)
	{
		PlayAnim(anim, frameNum);
		PauseAnim();
	}

	public void SetFrame(string anim, int frameNum) { SetFrame(GetAnim(anim), frameNum); }
	public void SetFrame(int anim, int frameNum) { if (anim >= 0 && anim < animations.Count) SetFrame(animations[anim], frameNum); }

	public void UnpauseAnim()
	{
		Animating = curAnim != null;
	}

	public UVAnimation GetCurAnim()
	{
		return curAnim;
	}

	public UVAnimation GetAnim(string name)
	{
		return animations.Find(a => a.name == name);
	}

	public int GetStateIndex(string stateName)
	{
		return System.Array.FindIndex(States, s => s != null && s.name == stateName);
	}

	public void SetState(int index)
	{
		PlayAnim(index);
	}
}
