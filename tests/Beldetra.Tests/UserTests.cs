/*
 * Checks the signed-in user on the title screen and in the ship. After boot UserHandler has an
 * engaged user and the platform's local user is authenticated. The sign-out signal is dispatched
 * by hand, and what follows depends on the scene: in the ship a dialog comes up whose return
 * button loads the title screen, while on the title screen nothing shows.
 */
using Assets.Beldetra.IoC.Context;
using Calratec.InputManager.GUI;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The user profile, sign-in and sign-out. The start binds IOSUserHandler, which signs
	/// the platform's local user in at boot. The platform never signs the user out, so the
	/// sign-out below is the event a platform's handler sends.
	/// </summary>
	public class UserTests
	{
		[Fact]
		public void TheLocalUserIsSignedInAtBootAndTheProfileButtonPressesOnRelease()
		{
			Game.Reset();
			TitleMenu.Boot();
			GameObject button = Object.FindObjectOfType<ChangeUserButton>().gameObject;
			var display = Object.FindObjectOfType<CurrentUserDisplay>();
			Assert.True(Game.Get<UserHandler>(Object.FindObjectOfType<TitleScreenBootstrap>()).HasEngagedUser);
			Assert.True(Social.localUser.authenticated);
			Assert.True(display.GetComponent<CanvasGroupFader>().Visible);

			// Holding E leaves the button at full size; only the release plays its press,
			// shrinking it to 0.8 before it grows back within 30 frames.
			EngineHost.SetKey(KeyCode.E, true);
			Game.Run(2);
			Assert.Equal(Vector3.one, button.transform.localScale);
			EngineHost.SetKey(KeyCode.E, false);
			Game.Run(2);
			Assert.Equal(new Vector3(0.8f, 0.8f, 1f), button.transform.localScale);
			Assert.True(Game.RunUntil(() => button.transform.localScale == Vector3.one, 30));
			// Even with the local user authenticated, the display reads NOT SIGNED IN.
			Assert.Equal("NOT SIGNED IN", display.UserNameText.text);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheSessionUserSigningOutInTheShipShowsTheDialogAndItsReturnLoadsTheTitleScreen()
		{
			Game.Reset();
			TitleMenu.Boot();
			TitleMenu.StartNewGame();
			var dialog = Object.FindObjectOfType<EngagedUserSignOutDialog>();

			// The dialog shows at once, before any frame runs.
			Level.Get<UserHandler>().OnSessionUserSignOut.Dispatch();
			Assert.True(dialog.Canvas.Visible);
			Assert.Equal("Guest has signed out.", dialog.WarningText.text);

			// The button at x 760 leaves the dialog up; only the one at 1160 closes it and leads
			// back to TitleScreen.
			Menus.ClickAt(760f, 400f);
			Assert.True(dialog.Canvas.Visible);
			Menus.ClickAt(1160f, 400f);
			Assert.False(dialog.Canvas.Visible);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void OnTheTitleScreenASignOutWaitsAndIsDroppedAsTheSessionUserCountsAsSignedIn()
		{
			Game.Start("TitleScreen");
			Game.Run(2);
			var dialog = Object.FindObjectOfType<EngagedUserSignOutDialog>();

			// UserHandler is fetched from the context above the dialog; four seconds after the
			// dispatch the dialog has still not shown.
			Game.Get<UserHandler>(dialog.GetComponentInParent<ContextView>()).OnSessionUserSignOut.Dispatch();
			Assert.False(dialog.Canvas.Visible);
			Game.Run(60 * 4);
			Assert.False(dialog.Canvas.Visible);
			Game.AssertNoExceptions();
		}
	}
}
