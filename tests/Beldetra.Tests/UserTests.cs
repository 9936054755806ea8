using Calratec.InputManager.GUI;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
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
		static EngagedUserSignOutDialog signOutDialog(GameObject scene)
		{
			GameObject panel = Menus.Panel(scene, "SignOutDialog");
			var dialog = Menus.Item<EngagedUserSignOutDialog>(panel, "Dialog");
			dialog.MenuText = Menus.Text("<old_name> has signed out.");
			dialog.Canvas.InstandOff();
			Menus.Item<SignBackInButton>(panel, "SignBackIn");
			Menus.Item<ReturnToMainMenuButton>(panel, "ReturnToMainMenu").SignOutDialog = dialog;
			Menus.Open(panel);
			return dialog;
		}

		[Fact]
		public void TheSessionUserSigningOutInTheShipShowsTheDialogAndItsReturnLoadsTheTitleScreen()
		{
			GameObject scene = InsideLevel.Play();
			EngagedUserSignOutDialog dialog = signOutDialog(scene);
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
			EngagedUserSignOutDialog dialog = signOutDialog(title);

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
			TitleMenu menu = TitleMenu.Build();
			GameObject userPanel = Menus.Panel(menu.View.gameObject, "User");
			GameObject button = new GameObject("ChangeUser", typeof(RectTransform));
			button.transform.SetParent(userPanel.transform, false);
			button.AddComponent<ChangeUserButton>().ButtonImage = button.GetComponent<RectTransform>();
			var display = Menus.Item<CurrentUserDisplay>(userPanel, "CurrentUser");
			display.UserNameText = display.gameObject.AddComponent<Text>();
			display.NoUserSignedInText = Menus.Text("NOT SIGNED IN");
			display.gameObject.AddComponent<CanvasGroup>();
			display.gameObject.AddComponent<CanvasGroupFader>().InstandOff();
			Menus.Open(userPanel);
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
