using System.Collections.Generic;

namespace Communication.Galaxie.Request.Parameters
{
    /// <summary>
    /// Client and device identity sent with requests, plus the server endpoints.
    /// </summary>
    public interface IServerConfig
    {
        /// <summary>
        /// Icds server end point.
        /// </summary>
        string ApiBase { get; }

        /// <summary>
        /// The MMA endpoint; see CustomMMAEnabled.
        /// </summary>
        string ApiMMABase { get; }
        /// <summary>
        /// specific appConfiguration that is iOS, Android, MdLinux, etc..
        /// </summary>
        string ClientApp { get; }
        /// <summary>
        /// Anticipated in the light of having a 1.xx Galaxie compliant version.
        /// Needs to be a clean expression
        /// </summary>
        string ClientVersion { get; }

        /// <summary>
        /// If custom MMA API is enabled
        /// </summary>
        bool CustomMMAEnabled { get; }

        /// <summary>
        /// Device Id For client is iPhone 5S for example.
        /// </summary>
        string DeviceId { get; }
        /// <summary>
        /// Corresponds to the model value of the device.
        /// Examples: iPhone13,4, Android, MdLinux
        /// </summary>
        string DeviceModel { get; }
        /// <summary>
        /// Most of the time this picture doesn't impact the results of ICDS responses.
        /// However, there is some specific services that depends on the client
        /// device IP address. So sending a fake value that never ever IP can win is
        /// not advised.
        /// Strange enough no value is sent by iOS unless the user is connected to
        /// Wi-FI interface using the iPhone internal radio.
        /// </summary>
        string IpAddress { get; }
        /// <summary>
        /// Language reported to the server.
        /// </summary>
        string Language { get; }

        /// <summary>
        /// OS name and version as reported by the device.
        /// </summary>
        string OsType { get; }
        string OsVersion { get; }

        /// <summary>
        /// Platform is the server enum; Product is a separate free-text field.
        /// </summary>
        PlatformType Platform { get; }
        string Product { get; }

        /// <summary>
        /// Carrier name, which may be empty when there is no SIM.
        /// </summary>
        string SimCarrier { get; }

        /// <summary>
        /// Features the client reports that it supports.
        /// </summary>
        IEnumerable<string> SupportedFeatures { get; }
    }
}
