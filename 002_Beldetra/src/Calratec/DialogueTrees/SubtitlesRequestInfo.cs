/*
 * Immutable bundle of a speaking actor, its statement and a Continue callback, each set once by
 * the constructor.
 */
using Calratec.Dialog;
using NodeCanvas.DialogueTrees;
using System;
using UnityEngine;

namespace Calratec.DialogueTrees
{
	public class SubtitlesRequestInfo
	{
		public readonly IDialogueActor actor;
		public readonly IStatement statement;
		public readonly Action Continue;
		public SubtitlesRequestInfo
		(IDialogueActor actor, IStatement statement, Action callback)
		{
			this.actor = actor;
			this.statement = statement;
			this.Continue = callback;
		}
	}
}
