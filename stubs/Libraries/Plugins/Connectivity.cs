// Stands in for Plugin.Connectivity (Xam.Plugin.Connectivity): the device's network state; the device is on WiFi.
using System.Collections.Generic;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Other,
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new DeviceConnectivity();
    }

    /// <summary>
    /// Fixed here: always connected over WiFi; the plugin reports real network state.
    /// </summary>
    class DeviceConnectivity : IConnectivity
    {
        public bool IsConnected => true;

        public IEnumerable<ConnectionType> ConnectionTypes => new[] { ConnectionType.WiFi };
    }
}
