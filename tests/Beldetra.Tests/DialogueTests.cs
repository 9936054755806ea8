using System.Collections.Generic;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.Framework;
using UnityEngine;
using Xunit;
using static Beldetra.Tests.Dialogues;

namespace Beldetra.Tests
{
	/// <summary>
	/// Dialogue trees (job 19) and the branch each node takes.
	/// </summary>
	public class DialogueTests
	{
		[Fact]
		public void ALineIsSubtitledAndLipSyncedAndTheChoiceClickedPicksTheBranch()
		{
			DTOwner owner = null;
			var face = new AnimationClip { name = "WhereTo" };
			var voice = new AudioClip { name = "WhereTo" };
			InsideLevel.Play(scene =>
			{
				owner = Owner(scene);
				DialogueTree tree = owner.behaviour;
				ChoiceNode choice = Node<ChoiceNode>(tree, Say(tree, null, Line("Where to?", 1f, face, voice)));
				choice.Options.Add(Line("The cockpit"));
				choice.Options.Add(Line("The kitchen"));
				Say(tree, Progress(tree, choice, StoryStates.LeaveCockpit), Line("Off we go."));
				Progress(tree, choice, StoryStates.ExitChair);
			});
			var screen = new DialogueScreen();
			var progressed = new List<StoryStates>();
			Level.Get<ProgressStorySignal>().AddListener(progressed.Add);
			bool finished = false;
			Level.Get<DialogSignals>().DialogFinished.AddListener(end => finished = end.complete);

			Game.Run(2);
			Assert.Equal("", screen.Text._mainTextBox.text);
			owner.Play();
			Game.Run(2);
			Assert.Equal("Where to?", screen.Text._mainTextBox.text);
			Assert.True(screen.Face.Animator.GetCurrentAnimatorStateInfo(1).IsName("WhereTo"));
			Assert.Same(voice, screen.Face._audioSource.clip);
			Assert.True(screen.Face._audioSource.isPlaying);

			Assert.True(Game.RunUntil(() => screen.Choices[1].text.text != "", 120));
			Assert.Equal(new[] { "The kitchen", "The cockpit" }, new[] { screen.Choices[0].text.text, screen.Choices[1].text.text });
			Game.Run(2);
			screen.Click(1);
			Assert.Equal(new[] { StoryStates.LeaveCockpit }, progressed);
			Assert.Equal("Off we go.", screen.Text._mainTextBox.text);
			Assert.True(Game.RunUntil(() => finished, 120));
			Assert.False(owner.isRunning);
			Game.AssertNoExceptions();
		}

		// The cycler's first branch finishes the dialogue; the others progress the story.
		[Theory]
		[InlineData(true, new[] { StoryStates.Null, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.Null })]
		[InlineData(false, new[] { StoryStates.Null, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.LeaveCockpit })]
		public void ACyclerFollowsItsBranchesInTurnAndWrapsOnlyWhenCycling(bool cycle, StoryStates[] expected)
		{
			DTOwner owner = null;
			InsideLevel.Start(scene =>
			{
				owner = Owner(scene);
				DialogueTree tree = owner.behaviour;
				DTCycler cycler = Node<DTCycler>(tree, null);
				cycler.cycle = cycle;
				Node<FinishNode>(tree, cycler);
				Progress(tree, cycler, StoryStates.ExitChair);
				Progress(tree, cycler, StoryStates.LeaveCockpit);
			});
			var played = new List<StoryStates>();
			foreach (StoryStates unused in expected)
			{
				StoryStates progressed = StoryStates.Null;
				Level.Get<ProgressStorySignal>().AddOnce(state => progressed = state);
				owner.Play();
				Game.Run(1);
				Assert.False(owner.isRunning);
				played.Add(progressed);
			}
			Assert.Equal(expected, played);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void CancellingALineSkipsToTheNextNodeThatCantBeSkippedProgressingTheStoryOnTheWay()
		{
			DTOwner owner = null;
			InsideLevel.Start(scene =>
			{
				owner = Owner(scene);
				DialogueTree tree = owner.behaviour;
				Say(tree, Progress(tree, Say(tree, null, Line("A long story.", 10f)), StoryStates.ExitChair), Line("In short, no."));
			});
			var screen = new DialogueScreen();
			var progressed = new List<StoryStates>();
			Level.Get<ProgressStorySignal>().AddListener(progressed.Add);
			owner.Play();
			Game.Run(2);
			Assert.Equal("A long story.", screen.Text._mainTextBox.text);

			Level.Get<DialogSignals>().CancelDialog.Dispatch();

			Assert.Contains(StoryStates.ExitChair, progressed);
			Assert.Equal("In short, no.", screen.Text._mainTextBox.text);
			Assert.True(owner.isRunning);
			Game.AssertNoExceptions();
		}
	}
}
