/*
 * Base for Aled AI states: each instance owns a new AledJobManager, and OnUpdate does nothing
 * unless overridden.
 */
using Beldetra.Common;

public abstract class AledAiState
{
	public AledJobManager JobManager = new AledJobManager();

	public virtual void OnUpdate()
	{			
	}
}
