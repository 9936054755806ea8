using Calratec.InputManager.GUI;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The user profile, sign-in and sign-out (job 30). The start binds IOSUserHandler: its sign-in
	/// to the platform is answered that nobody is signed in, so it has no engaged user, yet it
	/// lets play go on and counts the session user as signed in. It never signs the session user
	/// out itself, so the sign-out below is the event a platform's handler sends.
	/// </summary>
	public class UserTests
	{
		[Fact]
		public void TheSessionUserSigningOutInTheShipShowsTheDialogAndItsReturnLoadsTheTitleScreen()
		{
			InsideLevel.Play();
			var dialog = Object.FindObjectOfType<EngagedUserSignOutDialog>();
			UserHandler user = Level.Get<UserHandler>();
			Assert.False(user.HasEngagedUser);

			user.OnSessionUserSignOut.Dispatch();
			Assert.True(dialog.Canvas.Visible);
			Assert.Equal("Guest has signed out.", dialog.WarningText.text);

			dialog.transform.parent.GetComponentInChildren<SignBackInButton>().Submit();
			Assert.True(dialog.Canvas.Visible);

			dialog.transform.parent.GetComponentInChildren<ReturnToMainMenuButton>().Submit();
			Assert.False(dialog.Canvas.Visible);
			Assert.True(Game.RunUntil(() => Game.Scene == "TitleScreen", 600));
			Game.AssertNoExceptions();
		}

		[Fact]
		public void OnTheTitleScreenASignOutWaitsAndIsDroppedAsTheSessionUserCountsAsSignedIn()
		{
			GameObject title = Menus.Title();
			var dialog = Object.FindObjectOfType<EngagedUserSignOutDialog>();

			Game.Get<UserHandler>(title.GetComponent<ContextView>()).OnSessionUserSignOut.Dispatch();
			Assert.False(dialog.Canvas.Visible);
			Game.Run(60 * 4);
			Assert.False(dialog.Canvas.Visible);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void TheProfileButtonPressesOnReleaseAndTheDisplayKeepsSayingNobodyIsSignedIn()
		{
			Game.Start("TitleScreen");
			TitleMenu menu = TitleMenu.Find();
			GameObject button = Object.FindObjectOfType<ChangeUserButton>().gameObject;
			var display = Object.FindObjectOfType<CurrentUserDisplay>();
			menu.WaitUntilIn();
			Assert.True(display.GetComponent<CanvasGroupFader>().Visible);

			EngineHost.SetKey(KeyCode.E, true);
			Game.Run(2);
			Assert.Equal(Vector3.one, button.transform.localScale);
			EngineHost.SetKey(KeyCode.E, false);
			Game.Run(2);
			Assert.Equal(new Vector3(0.8f, 0.8f, 1f), button.transform.localScale);
			Assert.True(Game.RunUntil(() => button.transform.localScale == Vector3.one, 30));

			Assert.Equal("NOT SIGNED IN", display.UserNameText.text);
			Assert.False(Game.Get<UserHandler>(menu.View).HasEngagedUser);
			Game.AssertNoExceptions();
		}
	}
}
