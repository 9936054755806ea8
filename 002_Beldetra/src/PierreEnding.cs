/*
 * Drives Pierre's ending scene. When the Antoine-enter dialogue signal fires, Pierre walks to a
 * set destination. Every frame his look-at target eases toward Antoine while the animator's second
 * layer plays the angry state, and toward English otherwise.
 */
using System;
using Calratec.DialogueTrees;
using UnityEngine;

public class PierreEnding : strange.extensions.mediation.impl.View
{
	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }
	
	public PierreMover Mover;
	public PMHeadRotation HeadRotation;

	public Transform LookAtTransform;
	public Transform Destination;
	public Animator _animator;

	public Transform English;
	public Transform Antoine;

	private bool _lookingAtAntoine;

	private Vector3 velocity = Vector3.zero;
	private const float DampTime = 0.1f;

	[PostConstruct]
	public void OnConstruct()
	{
		DialogueSignals.AntoineEnter.AddListener(PMEnter);
		LookAtTransform.position = English.position;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		DialogueSignals.AntoineEnter.RemoveListener(PMEnter);
	}

	private void PMEnter(Action callback)
	{
		Mover.SetDestination(Destination);
	}

	private void Update()
	{
		_lookingAtAntoine = _animator.GetCurrentAnimatorStateInfo(1).IsName("p_angry");
		if (_lookingAtAntoine)
		{
			// Both branches share one velocity, so a switch between targets carries on from the
			// current motion instead of restarting it.
			LookAtTransform.position = Vector3.SmoothDamp(LookAtTransform.position, Antoine.position, ref velocity,
				DampTime);
		}
		else
		{
			LookAtTransform.position = Vector3.SmoothDamp(LookAtTransform.position, English.position, ref velocity,
				DampTime);
		}
	}
}
