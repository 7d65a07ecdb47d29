// Stand-in for UsbLibrary (HID component library, not served): the data event types that USBForm and QuadetorDevice use.
using System;

namespace UsbLibrary
{
    /// <summary>A report read from the device: data[0] is the report id, data[1..] the payload.</summary>
    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;
        public DataRecievedEventArgs(byte[] data) { this.data = data; }
    }

    /// <summary>A report written to the device, as given to SendData.</summary>
    public class DataSendEventArgs : EventArgs
    {
        public byte[] data;
        public DataSendEventArgs(byte[] data) { this.data = data; }
    }

    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
    public delegate void DataSendEventHandler(object sender, DataSendEventArgs args);

    /// <summary>A vendor id / product id pair, both as hex strings ("0C33", "1234").</summary>
    public class VenPro
    {
        public string VendorId;
        public string ProductId;
        public VenPro(string vendorId, string productId) { VendorId = vendorId; ProductId = productId; }

        internal bool Matches(int vid, int pid)
        {
            return Convert.ToInt32(VendorId, 16) == vid && Convert.ToInt32(ProductId, 16) == pid;
        }
    }
}
