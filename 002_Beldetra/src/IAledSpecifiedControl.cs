/// <summary>
/// Contract for a script that takes control of Aled for a specific sequence.
/// </summary>
public interface IAledSpecifiedControl
{
	///
	/// Update is called once per frame.
	///
	void Update();
	///
	/// [I]nitialize the specified Aled controller.
	///
	void Init();
	///
	/// Gets a value indicating whether this <see cref="IAledSpecifiedControl"/> is init.
	///
	/// <c>true</c> if is init; otherwise, <c>false</c>.
	bool IsInit {get;set;}
	///
	/// Gets a value indicating whether this <see cref="IAledSpecifiedControl"/> is completely controlled.
	/// The script is in complete control if it is allowed to set any flags. Fine grained e.g. with distance between Aled and the player is a trigger.
	/// <c>true</c> if is completely controlled; otherwise, <c>false</c>.
	bool IsCompletelyControlled {get;set;}
	///
	/// Gets a value indicating whether this <see cref="IAledSpecifiedControl"/> should look at player.
	///
	/// <c>true</c> if should look at player; otherwise, <c>false</c>.
	bool ShouldLookAtPlayer {get;set;}
	///
	/// Exit this instance.
	///
	void Exit();
}
