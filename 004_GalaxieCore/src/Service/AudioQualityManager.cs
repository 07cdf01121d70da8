/*
 * Keeps CurrentAudioQuality in line with the network. Separate WiFi and cellular preferences are
 * loaded from user preferences at construction, and the one that matches
 * connectivityService.CurrentConnectionType becomes current. Changing either preference through
 * its property logs the change, recomputes the current value when that connection is active, and
 * writes the new value back. Connectivity change events also trigger a recompute, and
 * CurrentAudioQualityUpdated is raised only when a recompute happens. Dispose unsubscribes from
 * connectivity events.
 */
using System;
using Communication.Galaxie;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Network;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
  /// <summary>
  /// Represents a manager that sets the AudioQuality based on the stored audio quality preferences and
  /// the current ConnectionType from IConnectivityService
  /// </summary>
  public class AudioQualityManager : IAudioQualityManager
  {
    /// <summary>
    /// Initialised with an empty delegate so it can be invoked without a null check even when
    /// nobody has subscribed.
    /// </summary>
    public event Action<AudioQuality> CurrentAudioQualityUpdated = delegate { };

    private readonly InstanceHolder instanceHolder = new InstanceHolder();
    private readonly IConnectivityService  connectivityService;
    private readonly ISegmentLogger segmentLogger;
    private readonly IUserPreference userPreference;

    private AudioQuality cellularAudioQuality;
    private AudioQuality wifiAudioQuality;

    public AudioQualityManager(IConnectivityService connectivityService, IUserPreference userPreference,
        ISegmentLogger segmentLogger)
    {
      this.connectivityService = instanceHolder.Hold(connectivityService);
      this.userPreference = instanceHolder.Hold(userPreference);
      this.segmentLogger = instanceHolder.Hold(segmentLogger);
      connectivityService.OnConnectivityChanged += OnConnectivityChanged;
      // Automatic is passed as the fallback value for each stored preference, and the stored int
      // is cast straight back to AudioQuality.
      cellularAudioQuality = (AudioQuality) userPreference.GetInt(
        "AppsSettings_AudioQuality_Cellular", (int)AudioQuality.Automatic);
      wifiAudioQuality = (AudioQuality) userPreference.GetInt(
        "AppsSettings_AudioQuality_WiFi", (int)AudioQuality.Automatic);
      // Sets the initial value directly, so no CurrentAudioQualityUpdated event is raised during
      // construction.
      CurrentAudioQuality = GetAudioQualityFromConnection();
    }

    /// <summary>
    /// Gets or sets the audio quality to use when on cellular connection
    /// </summary>
    public AudioQuality CellularAudioQuality {
      get => cellularAudioQuality;
      set {
        // Assigning the same value does nothing: nothing is logged, raised or persisted.
        if (value != cellularAudioQuality)
        {
          cellularAudioQuality = value;
          segmentLogger.Track(new LogAudioQualityChanged(NetworkConnectionType.Cellular, cellularAudioQuality));
          // Runs after the field is updated, because the recompute reads CellularAudioQuality.
          OnCellularAudioQualityChanged();

          IUserPreferenceEditor editor = userPreference.Edit();
          editor.SetInt("AppsSettings_AudioQuality_Cellular", (int) CellularAudioQuality);
          editor.ApplyChanges();
        }
      }
    }

    /// <summary>
    /// Gets the current audio quality when listening to audio
    /// </summary>
    public AudioQuality CurrentAudioQuality { get; private set; }

    /// <summary>
    /// Gets or sets the audio quality to use when on wifi connection
    /// </summary>
    public AudioQuality WifiAudioQuality {
      get => wifiAudioQuality;
      set {
        if (value != wifiAudioQuality)
        {
          wifiAudioQuality = value;
          segmentLogger.Track(new LogAudioQualityChanged(NetworkConnectionType.WiFi, wifiAudioQuality));
          OnWifiAudioQualityChanged();

          IUserPreferenceEditor editor = userPreference.Edit();
          editor.SetInt("AppsSettings_AudioQuality_WiFi", (int) WifiAudioQuality);
          editor.ApplyChanges();
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private AudioQuality GetAudioQualityFromConnection()
    {
      switch (connectivityService.CurrentConnectionType)
      {
        case NetworkConnectionType.WiFi:
          return WifiAudioQuality;
        case NetworkConnectionType.Cellular:
          return CellularAudioQuality;
        // Any connection type other than WiFi or Cellular maps to Automatic, whatever the stored
        // preferences are.
        default:
          return AudioQuality.Automatic;
      }
    }

    private void OnCellularAudioQualityChanged()
    {
      if (connectivityService.CurrentConnectionType == NetworkConnectionType.Cellular)
      {
        OnCurrentAudioQualityChanged();
      }
    }

    private void OnConnectivityChanged(object sender, ConnectivityEventArgs eventArgs)
    {
      AudioQuality quality = GetAudioQualityFromConnection();
      // Example: moving from WiFi to Cellular when both preferences hold the same value leaves the
      // quality unchanged, so no event is raised. If the preferences differ, the value is
      // recomputed and listeners are notified.
      if (CurrentAudioQuality != quality)
      {
        OnCurrentAudioQualityChanged();
      }
    }

    private void OnCurrentAudioQualityChanged()
    {
      CurrentAudioQuality = GetAudioQualityFromConnection();
      CurrentAudioQualityUpdated(CurrentAudioQuality);
    }

    private void OnWifiAudioQualityChanged()
    {
      if (connectivityService.CurrentConnectionType == NetworkConnectionType.WiFi)
      {
        OnCurrentAudioQualityChanged();
      }
    }

    protected virtual void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        connectivityService.OnConnectivityChanged -= OnConnectivityChanged;
        instanceHolder.Dispose();
      }
    }
  }
}
