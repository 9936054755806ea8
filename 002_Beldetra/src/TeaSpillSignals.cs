/*
 * Parameterless signals shared by the spill effect view and SplashTea.
 */
using strange.extensions.signal.impl;

public class TeaSpillSignals
{
	public Signal StartParticleEffects = new Signal();

	public Signal StopParticleEffects = new Signal();

	public Signal SplashTea = new Signal();
}
