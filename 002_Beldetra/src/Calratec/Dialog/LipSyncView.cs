/*
 * Drives one character's facial lip-sync. Play first resets, then starts a face-layer clip or the
 * default face, plays the audio and arms a timer that Update advances. Update applies timed talk
 * poses as their times pass, calls Reset when the timer runs out, and eases the audio source's
 * spatial blend toward its target. Reset stops coroutines and audio, restores the default face and
 * hands the stored callback its skipped flag. Reminders are replayed through Play after a delay.
 */
using Calratec.Scripts;
using Beldetra.Common;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Calratec.Dialog
{
	public class LipSyncView : PauseableView, ILipSyncView
	{
		private bool _isTalking;
		private System.Action<bool> callback = (x) => { };
		private float autoLipsyncDelay = 0.15f;

		public Characters _character;
		public AudioSource _audioSource;
		public Animator _animator;
		public string _defaultAnimation;
		public int _faceAnimationLayer;

		public PlayerAnimationEvents animationEvents;

		[Inject(DialogueTypes.ReminderDelayTime)]
		public ReminderDelayTime _ReminderDelayTime { get; set; }

		/// <summary>
		/// Pose used by Reset(bool), for example on a skip. Play sets it, and each reset returns it
		/// to -1.
		/// </summary>
		private int EndTalkPose = -1;
		/// <summary>
		/// Pose passed to Reset when Update's timer runs out. WaitForAnimationToFinish sets it, and
		/// resets leave it unchanged.
		/// </summary>
		private int endTalkPose = -1;
		private float reminderTime;

		/// <summary>
		/// Reminder lip-sync waits three times the shared delay; a 2-second delay gives 6 seconds.
		/// </summary>
		public float DelayTime { get { return _ReminderDelayTime.DelayTime * 3f; } }

		public bool IsTalking
		{
			get
			{
				// When animation events exist they hold the talking flag. The setter updates both,
				// and the getter reads theirs.
				if (animationEvents != null) return animationEvents.IsTalking;
				return _isTalking;
			}
			set
			{
				if (animationEvents != null) animationEvents.IsTalking = value;
				_isTalking = value;
			}
		}

		public Animator Animator
		{
			get
			{
				return _animator;
			}
		}

		public void PlayReminder(AnimationClip animation, AudioClip audio, float length)
		{
			if (animation != null && audio != null)
			{
				StartCoroutine(PlayReminderAfterTime(animation, audio, length));
			}
		}

		private IEnumerator PlayReminderAfterTime(AnimationClip animation, AudioClip audio, float length)
		{
			float maxTime = DelayTime;

			// The wait scales with animator speed, so an animator at speed 0 holds the reminder
			// back. The counter is a field that Reset zeroes, which restarts the wait for the next
			// choice.
			while (reminderTime <= maxTime)
			{
				if (_animator != null)
				{
					reminderTime += Time.deltaTime * _animator.speed;
				}
				else
				{
					reminderTime += Time.deltaTime;
				}

				yield return null;
			}

			reminderTime = 0f;

			Play(animation, audio, length, 0f, -1, -1, new List<TalkPose>(), (x) => { });
		}



		public void Play(AnimationClip animation, AudioClip audio, float length, float normalizedTime, int talkPose, int endTalkPose, List<TalkPose> talkPoses, System.Action<bool> callback)
		{
			// Any previous line ends here and its callback gets false before the new callback is
			// stored. The reset also applies this line's starting pose.
			Reset(talkPose, false);
			EndTalkPose = endTalkPose;
			IsTalking = true;
			this.callback = callback;
			this.talkPoses.AddRange(talkPoses);

			if (animation != null)
			{
				PlayAnimation(animation, length, talkPose, endTalkPose);
				if (audio != null)
				{
					PlayAudio(audio, normalizedTime);
				}
			}
			else
			{
				// Without a clip, the default face runs 0.15 seconds longer to match the audio
				// delay; a 2-second line arms a 2.15-second timer.
				PlayBlankAnimation(length + autoLipsyncDelay, talkPose, endTalkPose);
				StartCoroutine(PlayAudioAfterDelay(audio));
			}
		}

		public void SetTalkPose(int talkPose)
		{
			if (animationEvents != null && talkPose >= 0)
			{
				animationEvents.TalkPose(talkPose);
			}
		}

		public Characters Character
		{
			get
			{
				return _character;
			}
			set
			{
				_character = value;
			}
		}

		public void Skip()
		{
			if (IsTalking)
			{
				Reset(true);
			}
		}

		public bool Equals(ILipSyncView other)
		{
			LipSyncView view = other as LipSyncView;
			if (view != null)
			{
				return GetHashCode() == view.GetHashCode();
			}

			return false;
		}

		public void Reset(bool skipped = false)
		{
			Reset(EndTalkPose, skipped);
		}

		public void Reset(int talkPose, bool skipped = false)
		{
			StopAllCoroutines();

			time = 0f;
			reminderTime = 0f;

			_audioSource.Stop();
			_audioSource.clip = null;

			if (_animator != null)
			{
				_animator.Play(_defaultAnimation, _faceAnimationLayer);
			}

			isWaitingForAnimation = false;
			IsTalking = false;

			SetTalkPose(talkPose);

			this.talkPoses.Clear();

			EndTalkPose = -1;
			// The callback is cleared before it is called, so later resets do not call it again.
			System.Action<bool> finished = callback;
			callback = (x) => { };
			finished.Invoke(skipped);
		}

		public void OnDialogueFinished(bool resetTalkPose)
		{
			// Clearing the callback first means a dialog-finished reset never reports back.
			callback = (x) => { };

			if (resetTalkPose)
			{
				Reset(-1);
			}
			else
			{
				Reset(false);
			}
		}

		private void PlayAnimation(AnimationClip clip, float length, int talkPose, int endTalkPose)
		{
			if (_animator != null)
			{
				// The animator is asked for a state named like the clip on the face layer,
				// restarted from its beginning.
				_animator.Play(clip.name, _faceAnimationLayer, 0f);
			}

			WaitForAnimationToFinish(length, endTalkPose);
		}

		private void PlayBlankAnimation(float length, int talkPose, int endTalkPose)
		{
			if (_animator != null)
			{
				_animator.Play(_defaultAnimation, _faceAnimationLayer);
			}


			WaitForAnimationToFinish(length, endTalkPose);
		}

		private float TargetAudioSpartialBlend = 0.8f;
		private float SpartialBlendLerpTime;
		private float MaxSpartialBlendLerpTime;

		public void SetSpartialBlend(float value, float time = 0.0f)
		{
			TargetAudioSpartialBlend = value;
			SpartialBlendLerpTime = 0f;
			MaxSpartialBlendLerpTime = time;
		}

		private float time;
		private float maxTime;
		private bool isWaitingForAnimation;
		private List<TalkPose> talkPoses = new List<TalkPose>();

		void Update()
		{
			if (isWaitingForAnimation)
			{
				if (time <= maxTime)
				{
					time += Time.deltaTime;

					TalkPose pose = null;
					// Each frame takes the last passed pose in list order. With poses at 0.5 and
					// 1.0 and time 1.2, the 1.0 pose applies first and the 0.5 pose on the next
					// frame.
					foreach (TalkPose talkPose in talkPoses)
					{
						if (time > talkPose.Time)
						{
							pose = talkPose;
						}
					}

					if (pose != null)
					{
						talkPoses.Remove(pose);
						SetTalkPose(pose.Pose);
					}
				}
				else
				{
					// A timeout counts as not skipped, so the callback receives false.
					Reset(endTalkPose);
				}
			}

			if (_audioSource.spatialBlend != TargetAudioSpartialBlend)
			{
				// A lerp time of 0 jumps straight to the target and avoids dividing by zero.
				if (MaxSpartialBlendLerpTime > 0.0f)
				{

					SpartialBlendLerpTime += Time.deltaTime;

					float ratio = SpartialBlendLerpTime / MaxSpartialBlendLerpTime;

					if (ratio < 1.0f)
					{
						// The lerp starts from the current blend with a growing ratio, and reaches
						// the target once the ratio hits 1.
						_audioSource.spatialBlend = Mathf.Lerp(_audioSource.spatialBlend, TargetAudioSpartialBlend, ratio);
					}
					else
					{
						_audioSource.spatialBlend = TargetAudioSpartialBlend;
					}
				}
				else
				{
					_audioSource.spatialBlend = TargetAudioSpartialBlend;
				}
			}
		}

		private void WaitForAnimationToFinish(float length, int talkPose = -1)
		{
			time = 0f;
			maxTime = length;

			endTalkPose = talkPose;

			isWaitingForAnimation = true;
		}

		private float audioTime = 0;

		private IEnumerator PlayAudioAfterDelay(AudioClip clip)
		{
			float maxTime = autoLipsyncDelay;

			while (audioTime <= maxTime)
			{
				audioTime += Time.deltaTime;
				yield return null;
			}

			audioTime = 0f;

			if (clip != null)
			{
				PlayAudio(clip, 0f);
			}
		}

		private void PlayAudio(AudioClip clip, float normalizedTime)
		{
			_audioSource.Stop();
			_audioSource.clip = clip;
			_audioSource.Play();
			_audioSource.time = normalizedTime;
		}

		public override void OnPause()
		{
			base.OnPause();
			// Inactive or missing sources are left alone on pause and resume.
			if (_audioSource != null && _audioSource.isActiveAndEnabled)
			{
				_audioSource.Pause();
			}
		}

		public override void OnResume()
		{
			base.OnResume();
			if (_audioSource != null && _audioSource.isActiveAndEnabled)
			{
				_audioSource.Play();
			}
		}
	}
}
