using System;

using Stingray.UI.Device;
using Stingray.UI.Core.API.Utils;

namespace Galaxie.Core.Account
{
    /// <summary>
    /// Android implemention of IGuestID.
    /// </summary>
    public class GuestID : IGuestID, IDisposable
    {
        private readonly IDeviceId deviceId;
        private readonly IUserPreference userPreference;

        private string guestID = "";

        public GuestID(IDeviceId deviceId, IUserPreference userPreference)
        {
            this.deviceId = deviceId ?? throw new ArgumentNullException(nameof(deviceId));
            this.userPreference = userPreference ?? throw new ArgumentNullException(nameof(userPreference));
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get the guest ID.
        /// </summary>
        /// <returns>guest ID</returns>
        public string GetId()
        {
            // An empty field means "not loaded yet", and the saved value is read only once per
            // instance.
            if (string.IsNullOrEmpty(guestID))
            {
                // get guest ID from user preference
                guestID = userPreference.GetString("guestID", "");

                // create a new one if empty
                if (string.IsNullOrEmpty(guestID))
                {
                    guestID = CreateGuestID();

                    // save to user preference
                    IUserPreferenceEditor editor = userPreference.Edit();
                    editor.SetString("guestID", guestID);
                    editor.ApplyChanges();
                }
            }

            return guestID;
        }

        /// <summary>
        /// Reset the guest ID.
        /// </summary>
        public void ResetId()
        {
            // The cached field must be cleared too, or GetId would keep returning the old ID.
            guestID = "";

            IUserPreferenceEditor editor = userPreference.Edit();
            editor.SetString("guestID", guestID);
            editor.ApplyChanges();
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        /// <param name="disposing">
        /// True when explicitly Dispose()ing this instance; otherwise, false if
        /// being executed from a finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the cached copy is dropped; the saved preference stays, so a new instance
                // reads the same ID.
                guestID = "";
            }
        }

        /// <summary>
        /// Create a new guest ID.
        /// </summary>
        /// <returns>guest ID</returns>
        /// <remarks>
        /// The device ID and an UUID combined to create a guest ID, 
        /// the idea being that the device ID prevent conflict with other device.
        /// </remarks>
        private string CreateGuestID()
        {
            // No separator is added, so the result is the device ID followed directly by the
            // 36-character hyphenated GUID text; nothing here splits the two parts apart again.
            return deviceId.GetId() + Guid.NewGuid().ToString();
        }
    }
}
