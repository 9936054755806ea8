/*
 * A menu item that requests a user sign-in from the injected UserHandler on submit.
 */
using Calratec.Menu;

public class SignBackInButton : CalratecMenuItem
{
	[Inject]
	public UserHandler UserHandler { get; set; }

	public override void Submit()
	{
		UserHandler.RequestSignIn();
	}

	protected override void OnEnable()
	{
		base.OnEnable();
	}
}
