// Stands in for the engine's UnityEngine.Profiling.Profiler: plain; it keeps its setting and samples
// nothing.
namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static int maxNumberOfSamplesPerFrame { get; set; }
	}
}
