/*
 * Wraps the SpriteRenderer found on an icon object and remembers its starting sprite, so
 * SetIconToDefault can restore it. SetIcon ignores null sprites. Init must run before either
 * setter.
 */
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.InteractionWheel
{
	public class InteractiveWheelUseIcon
	{
		SpriteRenderer _spriteRenderer;
		public Sprite DefaultIconSprite;

		public void Init(
			InteractiveWheelUseIconId mono
		)
		{
			_spriteRenderer = mono.FindMe<SpriteRenderer>();
			DefaultIconSprite = _spriteRenderer.sprite;
		}

		public void SetIconToDefault()
		{
			_spriteRenderer.sprite = DefaultIconSprite;
		}

		public void SetIcon(Sprite iconSprite)
		{
			if(iconSprite != null)
			{
				_spriteRenderer.sprite = iconSprite;
			}
		}
	}
}
