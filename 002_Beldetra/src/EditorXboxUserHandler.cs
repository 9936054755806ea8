/// <summary>
/// Editor variant: always one engaged, signed-in user with id 0, so session sign-out is never
/// reported.
/// </summary>
public class EditorXboxUserHandler : XboxUserHandler
{
	protected override string Seam_GetEngagedUser_GameDisplayName()
	{
		return "~SEAM~";
	}

	protected override int Seam_GetFirstUserId()
	{
		return 0;
	}

	protected override bool Seam_HasEngagedUser()
	{
		return true;
	}

	protected override bool Seam_IsSessionUserSignedIn()
	{
		return true;
	}

	protected override void Seam_RefreshUserList()
	{
	}

	protected override void Seam_RequestSignIn()
	{
	}

	protected override void Seam_RequestSignIn(uint activeJoystick)
	{
	}

	protected override void Seam_SubscribeToEvents()
	{
	}

	protected override void Seam_UnsubscribeFromEvents()
	{
	}
}
