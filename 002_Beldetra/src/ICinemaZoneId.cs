/// <summary>
/// Declares paired OnEnter and OnExit callbacks that take no arguments and return nothing.
/// </summary>
public interface ICinemaZoneId {

	void OnEnter();
	void OnExit();
}
