// Stands in for the engine's UnityEngine.Rendering types the game names: plain; a CommandBuffer draws nothing.
namespace UnityEngine.Rendering
{
	public class CommandBuffer
	{
	}

	public enum CameraEvent
	{
		BeforeDepthTexture = 0,
		AfterDepthTexture = 1,
		BeforeForwardOpaque = 8,
		AfterForwardOpaque = 9,
		BeforeImageEffects = 18,
		AfterImageEffects = 19,
		AfterEverything = 20
	}

	public enum OpaqueSortMode
	{
		Default = 0,
		FrontToBack = 1,
		NoDistanceSort = 2
	}

	public enum GraphicsDeviceType
	{
		Direct3D11 = 2,
		Null = 4,
		OpenGLCore = 17,
		Direct3D12 = 18,
		Vulkan = 21
	}
}
