/*
 * Keeps an observable list of cast devices and the current cast state in step with an
 * IChromecastManager. The constructor subscribes to device and session events and then seeds the
 * list from the manager. Device events edit a private list under a lock and publish an immutable
 * snapshot through Devices. Session events drive CastState and SelectedDevice. A connect request
 * made while a session is active or starting is parked and replayed when the session-ended event
 * arrives, and Dispose removes every subscription.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using Stingray.Chromecast.Context;
using Stingray.UI.Utils;

namespace Galaxie.Core.Cast
{
    public class CastDeviceManager : NotifyProperty, ICastDeviceManager
    {
        private readonly IChromecastManager chromecastManager;

        /// <summary>
        /// This is the working copy, changed only inside lock(devices); readers outside see it
        /// through the Devices snapshot.
        /// </summary>
        private readonly IList<CastDeviceItem> devices = new List<CastDeviceItem>();

        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        private CastState currentCastState = CastState.NotConnected;

        /// <summary>
        /// Holds the id to connect once the current session has ended. It is cleared when an
        /// immediate connect starts and on dispose.
        /// </summary>
        private string deviceIdWaitingForEnded;

        private IImmutableList<CastDeviceItem> immutableDevices = ImmutableList<CastDeviceItem>.Empty;

        private CastDeviceItem selectedDevice;

        public CastDeviceManager(IChromecastManager chromecastManager)
        {
            this.chromecastManager = instanceHolder.Hold(chromecastManager);

            this.chromecastManager.OnDeviceAdded += AddOrUpdateDevice;
            this.chromecastManager.OnDeviceRemoved += RemoveDevice;
            this.chromecastManager.OnDeviceUpdated += AddOrUpdateDevice;
            this.chromecastManager.OnSessionStartedFailed += OnCastingFailed;
            this.chromecastManager.OnSessionEnded += OnCastingEnded;
            this.chromecastManager.OnSessionStarted += OnCastingStarted;

            // With the ChromecastManager in this document, routes are only known after
            // StartDiscovery, so this seed can be empty and devices then arrive through
            // OnDeviceAdded.
            InitDeviceList();
        }

        public CastState CastState
        {
            get => currentCastState;
            // The setter raises the notification even when the value does not change.
            set
            {
                currentCastState = value;
                NotifyPropertyChanged("CastState");
            }
        }

        public IImmutableList<CastDeviceItem> Devices
        {
            get => immutableDevices;
            private set
            {
                // ImmutableList compares by reference here. Each rebuilt snapshot is a new
                // instance, so the notification fires after every add, update or removal.
                if (!immutableDevices.Equals(value))
                {
                    immutableDevices = value;
                    NotifyPropertyChanged("Devices");
                }
            }
        }

        public bool IsDiscovering { get; private set; }

        public CastDeviceItem SelectedDevice
        {
            get => selectedDevice;
            private set
            {
                selectedDevice = value;
                NotifyPropertyChanged("SelectedDevice");
            }
        }

        /// <summary>
        /// Example: while Connected, Connect("B") only stores "B" and disconnects nothing. When the
        /// session-ended event arrives, OnCastingEnded sets NotConnected and calls Connect("B"),
        /// which then takes the immediate branch. An unknown id gives a null device, and the
        /// private Connect then settles back to NotConnected.
        /// </summary>
        public void Connect(string id)
        {
            CastDeviceItem device;
            lock (devices)
            {
                device = GetDeviceFromId(id);
            }

            if (CastState != CastState.NotConnected)
            {
                deviceIdWaitingForEnded = id;
            }
            else
            {
                deviceIdWaitingForEnded = null;
                Connect(device);
            }
        }

        public void Disconnect()
        {
            DisconnectSelectedDevice();
        }

        /// <summary>
        /// Linear search that matches with string.Equals on Id. A null id, or no match, returns
        /// null.
        /// </summary>
        public CastDeviceItem GetDeviceFromId(string id)
        {
            if (id != null)
            {
                lock (devices)
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        CastDeviceItem device = devices[i];
                        if (id.Equals(device.Id))
                        {
                            return device;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as GetDeviceFromId, but returns the position, or -1 for a null or unknown
        /// id.
        /// </summary>
        public int GetDeviceIndex(string id)
        {
            if (id != null)
            {
                lock (devices)
                {
                    for (int i = 0; i < devices.Count; i++)
                    {
                        if (id.Equals(devices[i].Id))
                        {
                            return i;
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// The flag stops repeated calls from starting discovery twice, and StopDiscovery only
        /// forwards when discovery is active.
        /// </summary>
        public void StartDiscovery()
        {
            if (!IsDiscovering)
            {
                IsDiscovering = true;
                chromecastManager.StartDiscovery();
            }
        }

        public void StopDiscovery()
        {
            if (IsDiscovering)
            {
                IsDiscovering = false;
                chromecastManager.StopDiscovery();
            }
        }

        /// <summary>
        /// Unsubscribes every handler added in the constructor, so the manager no longer calls into
        /// this object, and drops any pending connect id.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (devices)
                {
                    devices.Clear();
                }

                chromecastManager.OnDeviceAdded -= AddOrUpdateDevice;
                chromecastManager.OnDeviceRemoved -= RemoveDevice;
                chromecastManager.OnDeviceUpdated -= AddOrUpdateDevice;
                chromecastManager.OnSessionStartedFailed -= OnCastingFailed;
                chromecastManager.OnSessionEnded -= OnCastingEnded;
                chromecastManager.OnSessionStarted -= OnCastingStarted;
                deviceIdWaitingForEnded = null;

                instanceHolder.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// GetDeviceIndex takes the same lock again; Monitor locks are reentrant on one thread, so
        /// this nesting does not block. A known id is replaced in place, keeping its list order,
        /// and a new id is appended.
        /// </summary>
        private void AddOrUpdateDevice(CastDeviceItem device)
        {
            lock (devices)
            {
                int indexOf = GetDeviceIndex(device.Id);
                if (indexOf >= 0)
                {
                    devices[indexOf] = device;
                }
                else
                {
                    devices.Add(device);
                }

                Devices = devices.ToImmutableList();
            }
        }

        /// <summary>
        /// State becomes Connecting and the selection changes even for a null device; a missing
        /// id then returns the state to NotConnected with nothing selected.
        /// </summary>
        private bool Connect(CastDeviceItem device)
        {
            CastState = CastState.Connecting;
            SelectedDevice = device;
            if (device != null)
            {
                // The state stays Connecting until OnCastingStarted or OnCastingFailed changes it.
                chromecastManager.Connect(device.Id);
                return true;
            }

            CastState = CastState.NotConnected;
            return false;
        }

        /// <summary>
        /// CastState is left unchanged here and is reset by OnCastingEnded when the manager reports
        /// the end.
        /// </summary>
        private void DisconnectSelectedDevice()
        {
            chromecastManager.Disconnect();
            SelectedDevice = null;
        }

        private void InitDeviceList()
        {
            lock (devices)
            {
                foreach (CastDeviceItem item in chromecastManager.GetChromecastDevices())
                {
                    devices.Add(item);
                }

                Devices = devices.ToImmutableList();
            }
        }

        /// <summary>
        /// The state is set to NotConnected before the replay, so Connect(string) connects at once
        /// instead of parking the id again.
        /// </summary>
        private void OnCastingEnded()
        {
            SelectedDevice = null;
            CastState = CastState.NotConnected;
            if (deviceIdWaitingForEnded != null)
            {
                Connect(deviceIdWaitingForEnded);
            }
        }

        private void OnCastingFailed()
        {
            SelectedDevice = null;
            CastState = CastState.NotConnected;
        }

        private void OnCastingStarted()
        {
            CastState = CastState.Connected;
        }

        /// <summary>
        /// Devices are matched by Id, not by instance, because ChromecastManager builds a fresh
        /// item for each event. An unknown id still republishes an unchanged snapshot.
        /// </summary>
        private void RemoveDevice(CastDeviceItem device)
        {
            lock (devices)
            {
                int indexOf = GetDeviceIndex(device.Id);

                if (indexOf >= 0)
                {
                    devices.RemoveAt(indexOf);
                }

                Devices = devices.ToImmutableList();
            }
        }
    }
}
