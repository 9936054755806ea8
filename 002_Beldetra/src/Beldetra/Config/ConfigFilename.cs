/*
 * Internal to its assembly, with one member, CameraManagerConfig.
 */
namespace Beldetra.Config
{
    internal enum ConfigFilename
    {
        CameraManagerConfig
    }
}
