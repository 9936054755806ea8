/*
 * Builds a multi-line report of device, graphics, processor and memory details read from an
 * IUnitySystemInfo and writes it to the Unity console.
 */
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.pool.api;
using strange.extensions.signal.impl;


using Calratec.Extensions;
using UnityEngine;
using UnityWrappers;
using Debug = UnityEngine.Debug;

public class UnityLogger
{
    /// <summary>
    /// Must be assigned before GetAllSystemInfo or LogAllSystemInfo runs; the constructor leaves it
    /// unset.
    /// </summary>
    public IUnitySystemInfo TheSystemInfo;

    public UnityLogger(){}

    public void LogAllSystemInfo()
    {
        // Logs the same text that GetAllSystemInfo returns.
        UnityEngine.Debug.Log(GetAllSystemInfo());
    }

    public string GetAllSystemInfo()
    {
        // Placeholders {0} to {17} match the 18 arguments by position; a new field needs a
        // placeholder and an argument in the same place, and an index beyond the argument count
        // throws FormatException. Its line endings are then passed through ReaccessLineEndings.
        return string.Format(("deviceModel: {0}\r\ndeviceName: {1}\r\ndeviceType: {2}\r\ndeviceUniqueIdentifier: {3}\r\ngraphicsDeviceID: {4} \r\ngraphicsDeviceName: {5}  \r\ngraphicsDeviceVendor: {6}\r\ngraphicsDeviceVendorID: {7}\r\ngraphicsDeviceVersion: {8} \r\ngraphicsMemorySize: {9}\r\ngraphicsShaderLevel: {10}\r\nmaxTextureSize: {11}\r\nnpotSupport: {12}\r\noperatingSystem: {13}\r\nprocessorCount: {14}\r\nprocessorType: {15}\r\nsupportedRenderTargetCount: {16}\r\nsystemMemorySize:{17}"),
                             TheSystemInfo.deviceModel,
                             TheSystemInfo.deviceName,
                             TheSystemInfo.deviceType,
                             TheSystemInfo.deviceUniqueIdentifier,
                             TheSystemInfo.graphicsDeviceID,
                             TheSystemInfo.graphicsDeviceName,
                             TheSystemInfo.graphicsDeviceVendor,
                             TheSystemInfo.graphicsDeviceVendorID,
                             TheSystemInfo.graphicsDeviceVersion,
                             TheSystemInfo.graphicsMemorySize,
                             TheSystemInfo.graphicsShaderLevel,
                             TheSystemInfo.maxTextureSize,
                             TheSystemInfo.npotSupport,
                             TheSystemInfo.operatingSystem,
                             TheSystemInfo.processorCount,
                             TheSystemInfo.processorType,
                             TheSystemInfo.supportedRenderTargetCount,
                             TheSystemInfo.systemMemorySize)
                   .ReaccessLineEndings();
    }

    public void ClearConsole()
    {
    }
}
