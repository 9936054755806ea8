/*
 * Serializable description of one animation request: the character, the clip, the layer, a length,
 * and whether the player may skip it. AnimationNode reads AllowSkip directly and treats a null
 * clip as nothing to play.
 */
using System;
using Calratec.Dialog;
using Beldetra.Common;
using UnityEngine;

namespace Calratec.DialogueTrees {
	[Serializable]
	public class CharacterAnimation : IAnimation {
		[SerializeField]
		Characters _character;

		[SerializeField]
		AnimationClip _clip;

		[SerializeField]
		int _layer;

		[SerializeField]
		float _length;

		[SerializeField]
		bool _allowSkip;

		public Characters Character {
			get {
				return _character;
			}
			set {
				_character = value;
			}
		}

		public AnimationClip Animation {
			get { return _clip; }
			set { _clip = value; }
		}

		public int Layer {
			get { return _layer; }
			set { _layer = value; }
		}

		public float Length {
			get { return _length; }
			set { _length = value; }
		}

		public bool AllowSkip {
			get { return _allowSkip; }
			set { _allowSkip = value; }
		}
	}
}
