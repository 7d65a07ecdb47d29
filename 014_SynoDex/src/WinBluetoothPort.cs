/*
 * Finds, pairs, unpairs and connects Bluetooth devices, either classic or LE depending on
 * LowEnergy. StartWatch stores a finished callback and starts a DeviceWatcher whose Added, Updated
 * and Removed events are passed on as AddDevice, UpdateDevice and RemoveDevice. Pairing, unpairing
 * and connecting run on a background Task and report through the caller's finished callback. A
 * stored callback or a flag turns away requests that overlap.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Devices.Enumeration.Pnp;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace SynoDex
{
    public class WinBluetoothPort : IBluetoothPort
    {
        public event DeviceChangeHandler AddDevice;
        public event DeviceModifyHandler UpdateDevice;
        public event DeviceModifyHandler RemoveDevice;

        /// <summary>
        /// Sets both the watcher's protocol filter and the wrapper type that Watcher_Added creates.
        /// Watcher_Added reads it again on each event, so changing it during a watch mixes the two.
        /// </summary>
        public bool LowEnergy { get; set; }
        private DeviceWatcher watcher;

        private FinishedHandler discoveredFinished;
        private FinishedHandler pairingFinished;
        private bool connecting;

        private void WatchDevices()
        {
            var requestedProperties = new string[] { "System.Devices.Aep.DeviceAddress", "System.Devices.Aep.IsConnected" };
            var aqs1 = "(System.Devices.Aep.ProtocolId:=\"{e0cbf06c-cd8b-4647-bb8a-263b43f0f974}\")";
            var aqs2 = "(System.Devices.Aep.ProtocolId:=\"{bb7bb05e-5972-42b5-94fc-76eaa7084d49}\")";


            // Filters association endpoints by protocol id, and LowEnergy selects the second
            // filter. Each result comes with its address and connection state.
            watcher = DeviceInformation.CreateWatcher(this.LowEnergy ? aqs2 : aqs1, requestedProperties, DeviceInformationKind.AssociationEndpoint);
            watcher.Added += Watcher_Added;
            watcher.Removed += Watcher_Removed;
            watcher.Updated += Watcher_Updated;
            watcher.Stopped += Watcher_Stopped;
            watcher.EnumerationCompleted += Watcher_EnumerationCompleted;

            watcher.Start();
        }

        private void Watcher_Added(DeviceWatcher sender, DeviceInformation args)
        {
            if (this.AddDevice != null)
            {
                if (this.LowEnergy)
                {
                    this.AddDevice(new WinBluetoothLEDevice(args));
                    return;
                }
                else
                {
                    this.AddDevice(new WinBluetoothDevice(args));
                }
            }
        }
        private void Watcher_EnumerationCompleted(DeviceWatcher sender, object args)
        {
            // The finished callback runs both here and on Stopped, so a watch that finishes
            // enumerating and is then stopped reports twice.
            this.discoveredFinished();
        }
        private void Watcher_Stopped(DeviceWatcher sender, object args)
        {
            this.discoveredFinished();
        }

        private void Watcher_Updated(DeviceWatcher sender, DeviceInformationUpdate args)
        {
            if (this.UpdateDevice != null) this.UpdateDevice(args.Id);
        }

        private void Watcher_Removed(DeviceWatcher sender, DeviceInformationUpdate args)
        {
            if (this.RemoveDevice != null) this.RemoveDevice(args.Id);
        }

        /// <summary>
        /// Each call creates and starts a new watcher and replaces the stored callback; StopWatch
        /// stops only the latest watcher.
        /// </summary>
        public void StartWatch(FinishedHandler finished)
        {
            this.discoveredFinished = finished;

            WatchDevices();
        }
        public void StopWatch()
        {
            if (this.watcher != null)
            {
                this.watcher.Stop();
            }
        }

        public void PairRequest(IBluetoothDevice device, FinishedHandler finished)
        {
            // A stored callback means a pairing or unpairing is in progress, and a request made
            // meanwhile returns without ever calling its own callback.
            if (this.pairingFinished != null)
            {
                return;
            }

            this.pairingFinished = finished;

            if (device is AbstractWinBluetoothDevice)
            {
                var dev = (AbstractWinBluetoothDevice)device;
                new Task(() =>
                {
                    try
                    {
                        dev.Pairing();
                    }
                    catch (Exception) { }
                    finally
                    {
                        // The callback runs before the field is cleared, so a pair or unpair
                        // request started from inside the callback is turned away. Pairing errors
                        // are swallowed, so the callback runs whether pairing worked or not.
                        this.pairingFinished();
                        this.pairingFinished = null;
                    }
                }).Start();
            }
            else
            {
                this.pairingFinished();
                this.pairingFinished = null;
            }
        }
        public void UnpairRequest(IBluetoothDevice device, FinishedHandler finished)
        {
            if (this.pairingFinished != null)
            {
                return;
            }

            this.pairingFinished = finished;
            if (device is AbstractWinBluetoothDevice)
            {
                new Task(() =>
                {
                    try
                    {
                        // There is no catch here, so an exception from Unpairing still runs the
                        // finally block and then leaves the task faulted.
                        device.Unpairing();
                    }
                    finally
                    {
                        this.pairingFinished();
                        this.pairingFinished = null;
                    }
                }).Start();
            }
            else
            {
                this.pairingFinished();
                this.pairingFinished = null;
            }
        }

        public void ConnectToDevice(IBluetoothDevice device, FinishedHandler finished)
        {
            if (this.connecting)
            {
                return;
            }
            this.connecting = true;

            // A device that is not an AbstractWinBluetoothDevice gets its callback at once, on the
            // caller's thread.
            if (device is AbstractWinBluetoothDevice)
            {
                var dev = (AbstractWinBluetoothDevice)device;

                new Task(() =>
                {
                    try
                    {
                        dev.Connect();
                    }
                    catch (Exception) { }
                    finally
                    {
                        // The flag is cleared before the callback, so a new connect can start from
                        // inside the callback. Connect errors are swallowed, so the caller learns
                        // the outcome only from the device's own state, such as Connected.
                        this.connecting = false;
                        finished();
                    }
                }).Start();
            }
            else
            {
                finished();
                this.connecting = false;
            }
        } // ConnectToDevice
    }
}
