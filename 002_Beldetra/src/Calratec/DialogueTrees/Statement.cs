using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Beldetra.Common;
using Calratec.Dialog;
using NodeCanvas.Framework;
using UnityEngine;

namespace Calratec.DialogueTrees {
	/// <summary>
	/// One line of a dialogue tree: the lip-sync asset that holds its audio, animation and text,
	/// plus how the line may be played (skip, cancel, movement, talk poses).
	/// </summary>
	[Serializable]
	public class Statement : IStatement {
		[SerializeField]
		private LipSyncSO _lipSync;
		[SerializeField]
		private string _metadata = string.Empty;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private bool _allowMovement;
		[SerializeField]
		private bool _allowSkip = true;
		[SerializeField]
		private bool _allowCancel = true;
		[SerializeField]
		private int _talkPose = -1;
		[SerializeField]
		private int _endTalkPose = -1;
		[SerializeField]
		private List<TalkPose> _talkPoses = new List<TalkPose>();

		private bool _visited;

		public ILipSync LipSync {
			get { return _lipSync; }
			set { _lipSync = (LipSyncSO)value; }
		}

		public string Metadata {
			get { return _metadata; }
			set { _metadata = value; }
		}

		public Animator Animator {
			get { return _animator; }
			set { _animator = value; }
		}

		/// <summary>
		/// Character, Audio, Animation and Length come from the lip-sync asset; without one they
		/// are empty.
		/// </summary>
		public Characters Character {
			get { return _lipSync != null ? _lipSync.Character : default(Characters); }
		}

		public AudioClip Audio {
			get { return _lipSync != null ? _lipSync.Audio : null; }
		}

		public AnimationClip Animation {
			get { return _lipSync != null ? _lipSync.Animation : null; }
		}

		public float Length {
			get { return _lipSync != null ? _lipSync.Length : 0f; }
		}

		public bool Visted {
			get { return _visited; }
			set { _visited = value; }
		}

		public bool AllowMovement {
			get { return _allowMovement; }
		}

		public bool AllowSkip {
			get { return _allowSkip; }
		}

		public bool AllowCancel {
			get { return _allowCancel; }
		}

		/// <summary>
		/// A pose index, or -1 for none.
		/// </summary>
		public int TalkPose {
			get { return _talkPose; }
			set { _talkPose = value; }
		}

		public int EndTalkPose {
			get { return _endTalkPose; }
			set { _endTalkPose = value; }
		}

		public List<TalkPose> TalkPoses {
			get { return _talkPoses; }
		}

		public string GetSubtitle (Language langauge) {
			return _lipSync != null ? _lipSync.GetSubtitle (langauge) : string.Empty;
		}

		public string GetChoiceText (Language langauge) {
			return _lipSync != null ? _lipSync.GetChoiceText (langauge) : string.Empty;
		}

		/// <summary>
		/// The English subtitle and choice text, as the editor shows them.
		/// </summary>
		public string UIDisplay {
			get { return GetSubtitle (Language.English); }
		}

		public string UIChoice {
			get { return GetChoiceText (Language.English); }
		}

		/// <summary>
		/// A copy whose Metadata has each [name] replaced by that blackboard variable's value. Names
		/// the blackboard lacks stay as written; the lip-sync asset is shared, not copied.
		/// </summary>
		public Statement BlackboardReplace (IBlackboard bb) {
			Statement copy = (Statement)MemberwiseClone ();
			if (bb != null && !string.IsNullOrEmpty (_metadata)) {
				copy._metadata = Regex.Replace (_metadata, @"\[(\w+)\]", match => {
					Variable variable = bb.GetVariable (match.Groups [1].Value);
					return variable != null ? string.Format ("{0}", variable.value) : match.Value;
				});
			}
			return copy;
		}
	}
}
