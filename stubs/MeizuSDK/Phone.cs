// Stand-in for the phone's UI toolkit (MeizuSDK): the phone's network, USB and store. This machine
// has no GPRS modem and no USB cable, and nothing was bought in the store.
using System;

namespace MeizuSDK.Core
{
    public enum NetworkingStatus { Wifi, Gprs, CDMA }

    public static class Networking
    {
        /// <summary>The machine's own connection counts as Wifi.</summary>
        public static NetworkingStatus Status
        {
            get { return NetworkingStatus.Wifi; }
        }

        /// <summary>Dials GPRS: there is no modem to dial.</summary>
        public static bool GprsConnect()
        {
            return false;
        }
    }

    public enum UsbConnectionStatus { Connected }

    public class UsbConnectionEventArgs : EventArgs
    {
        public UsbConnectionEventArgs(UsbConnectionStatus status)
        {
            this.Status = status;
        }

        public UsbConnectionStatus Status { get; private set; }
    }

    /// <summary>Raised when a USB cable is plugged in; none is here, so only a test raises it.</summary>
    public static class UsbConnection
    {
#pragma warning disable 67
        public static event EventHandler<UsbConnectionEventArgs> StatusChanged;
#pragma warning restore 67
    }

    /// <summary>The phone store's purchase check. It answers unpaid; only a test's own call may set Paid.</summary>
    public static class LicenseCheck
    {
        internal static bool Paid;

        public static bool Check()
        {
            return Paid;
        }
    }
}
