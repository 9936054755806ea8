using UnityEngine;
using UnityEngine.UI;

namespace Calratec.InputManager.GUI
{
	/// <summary>
	/// Fades the CanvasGroup on its object in or out over fadeTime seconds of unscaled time, so it
	/// fades while the game is paused too. A hidden group takes no pointer input.
	/// </summary>
	public class CanvasGroupFader : MonoBehaviour
	{
		public float fadeTime = 0.1f;

		CanvasGroup _canvasGroup;
		bool _visible;

		CanvasGroup Group
		{
			get
			{
				if (_canvasGroup == null)
				{
					_canvasGroup = GetComponent<CanvasGroup>();
					if (_canvasGroup == null)
					{
						_canvasGroup = gameObject.AddComponent<CanvasGroup>();
					}
				}
				return _canvasGroup;
			}
		}

		void Awake()
		{
			_visible = Group.alpha > 0f;
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				Group.interactable = value;
				Group.blocksRaycasts = value;
			}
		}

		public bool IsFadeing
		{
			get { return Group.alpha != TargetAlpha; }
		}

		float TargetAlpha
		{
			get { return _visible ? 1f : 0f; }
		}

		public bool AlphaGreaterThanZero()
		{
			return Group.alpha > 0f;
		}

		public Image GetImage()
		{
			return GetComponent<Image>();
		}

		public void InstandOn()
		{
			Visible = true;
			Group.alpha = 1f;
		}

		public void InstandOff()
		{
			Visible = false;
			Group.alpha = 0f;
		}

		void Update()
		{
			if (fadeTime <= 0f)
			{
				Group.alpha = TargetAlpha;
				return;
			}
			Group.alpha = Mathf.MoveTowards(Group.alpha, TargetAlpha, Time.unscaledDeltaTime / fadeTime);
		}
	}
}
