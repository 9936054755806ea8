/*
 * A menu item whose submit forwards to the sign-out dialog's return-to-main-menu action.
 */
using Calratec.Menu;
using strange.extensions.signal.impl;

public class ReturnToMainMenuButton : CalratecMenuItem
{
	public EngagedUserSignOutDialog SignOutDialog;

	public override void Submit()
	{
		SignOutDialog.OnReturnToMainMenu();
	}
}
