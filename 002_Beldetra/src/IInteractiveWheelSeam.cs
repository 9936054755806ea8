/// <summary>
/// Declares one parameterless bool query, GetPlayerItemCollectorMonoEnabed, and nothing else.
/// </summary>
public interface IInteractiveWheelSeam {

	bool GetPlayerItemCollectorMonoEnabed();
}
