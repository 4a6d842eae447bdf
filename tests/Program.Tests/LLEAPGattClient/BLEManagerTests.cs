/*
 * Drives BLEManager with fake advertisements pushed through
 * BluetoothLEAdvertisementWatcher.Broadcast and checks the DeviceUpdated events it raises. Each
 * test builds a manager with a product filter through Start, which also records every event into
 * the shared events list as "change address serial". The helpers build the three kinds of packets
 * the tests use: raw manufacturer data, a serial-number packet, and a PC advert that carries only
 * a service UUID. A manikin becomes a device only after its serial packet arrives, while a PC is
 * added once its name can be read from a device in range.
 */
namespace Program.Tests.LLEAPGattClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::LLEAPGattClient;
    using Windows.Devices.Bluetooth;
    using Windows.Devices.Bluetooth.Advertisement;
    using Xunit;
    using static global::LLEAPGattClient.BLEDevice;
    using static global::LLEAPGattClient.BLEManager;

    /// <summary>
    /// xUnit creates a new instance for each test, so the events list starts empty every time.
    /// </summary>
    public class BLEManagerTests
    {
        /// <summary>
        /// Product IDs are cast from plain numbers, so the first byte of a manikin packet can carry
        /// them.
        /// </summary>
        private const BluetoothProductID Manikin = (BluetoothProductID)1;
        private const BluetoothProductID OtherManikin = (BluetoothProductID)2;

        private readonly List<string> events = new List<string>();

        /// <summary>
        /// Subscribes after the filter is set, so only events raised by later broadcasts are
        /// recorded.
        /// </summary>
        private BLEManager Start(params BluetoothProductID[] filter)
        {
            var manager = new BLEManager();
            manager.AddProductFilter(new List<BluetoothProductID>(filter));
            manager.DeviceUpdated += (device, change) => events.Add($"{change} {device.Address} {device.SerialNumber}");
            return manager;
        }

        private static void Send(ulong address, params byte[] data)
        {
            var advertisement = new BluetoothLEAdvertisement();
            // Every manikin packet goes under the same company ID; the data bytes are the only
            // thing that differs between packets.
            advertisement.ManufacturerData.Add(new BluetoothLEManufacturerData { CompanyId = 0x1CA, Data = new Windows.Storage.Streams.Buffer(data) });
            BluetoothLEAdvertisementWatcher.Broadcast(new BluetoothLEAdvertisementReceivedEventArgs(address, BluetoothLEAdvertisementType.ScannableUndirected, advertisement));
        }

        private static void SendSerial(ulong address, string serial)
        {
            // The header is 0xFF, then 0x10 ORed with the serial's length. For "SN1" the bytes are
            // 0xFF, 0x13, 'S', 'N', '1'; a serial of 16 or more characters would spill into the
            // upper bits.
            var data = new List<byte> { 0xFF, (byte)(0x10 | serial.Length) };
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(serial));
            Send(address, data.ToArray());
        }

        private static void SendPc(ulong address)
        {
            var advertisement = new BluetoothLEAdvertisement();
            // A PC is told apart from a manikin by this service UUID alone, sent in a connectable
            // advert with no manufacturer data.
            advertisement.ServiceUuids.Add(Guid.Parse("00000400-d746-4092-84e7-dad34863fe4a"));
            BluetoothLEAdvertisementWatcher.Broadcast(new BluetoothLEAdvertisementReceivedEventArgs(address, BluetoothLEAdvertisementType.ConnectableUndirected, advertisement));
        }

        [Fact]
        public void ScanAddsAManikinOnItsSerialNumberAndReportsChanges()
        {
            using (Start(Manikin, OtherManikin))
            {
                Send(1, (byte)Manikin, 0x50);
                // A status packet on its own adds no device before a serial number is known.
                Assert.Empty(events);
                SendSerial(1, "SN1");
                // The expected list shows that repeating an identical packet raises nothing. The
                // change to 0x4F gives a status update, and the new product byte gives a
                // product-ID change.
                Send(1, (byte)Manikin, 0x50);
                Send(1, (byte)Manikin, 0x4F);
                Send(1, (byte)OtherManikin, 0x4F);
            }
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_ADDED} 1 SN1", $"{BLEDeviceChangeEnum.BLEDEVICE_BATTERY_OR_UPDATE_STATUS} 1 SN1",
                $"{BLEDeviceChangeEnum.BLE_DEVICE_PRODUCT_ID_CHANGE} 1 SN1" }, events);
        }

        [Fact]
        public void ScanIdentifiesAPcByItsServiceUuidAndReadsItsName()
        {
            // Only addresses put in range give back a name, which the manager needs before it adds
            // a PC.
            BluetoothLEDevice.PutInRange(0xB1, "Instructor PC");
            using (var manager = Start(BluetoothProductID.PRODUCT_PC))
            {
                SendPc(0xB1);
                SendPc(0xB2); // out of range: its name can't be read
                // The second advert from 0xB1 adds no second event, since the expected list holds
                // one.
                SendPc(0xB1);
                Assert.Equal(BluetoothProductID.PRODUCT_PC, manager.devices[0xB1].ProductID);
                Assert.Equal("Instructor PC", manager.devices[0xB1].Name);
                Assert.False(manager.devices.ContainsKey(0xB2));
            }
            // {0xB1} formats as 177, and the PC's name fills the serial-number slot of the event
            // string.
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_ADDED} {0xB1} Instructor PC" }, events);
        }

        [Fact]
        public void FilterHidesOtherProducts()
        {
            using (Start(Manikin))
            {
                // Device 1 advertises a product outside the filter, so its serial packet at the
                // next line must not add it either.
                Send(1, (byte)OtherManikin, 0x50);
                SendSerial(1, "SN1");
                Send(1, (byte)OtherManikin, 0x51);
                SendPc(0xB1);
                Send(2, (byte)Manikin, 0x50);
                SendSerial(2, "SN2");
            }
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_ADDED} 2 SN2" }, events);
        }

        [Fact]
        public void AddProductFilterTakesAProductAgain()
        {
            using (var manager = Start(Manikin))
            {
                // The second call widens the filter to OtherManikin, and Manikin is passed a
                // second time.
                manager.AddProductFilter(new List<BluetoothProductID> { Manikin, OtherManikin });
                Send(2, (byte)OtherManikin, 0x50);
                SendSerial(2, "SN2");
            }
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_ADDED} 2 SN2" }, events);
        }

        [Fact]
        public void SoftwareVersionPacketLeavesTheSerialNumberToItsOwnPacket()
        {
            using (var manager = Start(Manikin))
            {
                Send(1, (byte)Manikin, 0x50);
                Send(1, 0xFF, 0x26, 1, 2, 0x01, 0x00, 0x00, 0x05);
                SendSerial(1, "SN1");
                Assert.Equal("1.2.256.5", manager.devices[1].SoftwareVersion);
            }
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_ADDED} 1 SN1" }, events);
        }

        [Fact]
        public void CheckForOldDevicesRemovesOnlyDevicesThatStoppedAdvertising()
        {
            BluetoothLEDevice.PutInRange(0xB1, "Instructor PC");
            BluetoothLEDevice.PutInRange(0xB3, "Other PC");
            using (var manager = Start(Manikin, BluetoothProductID.PRODUCT_PC))
            {
                Send(1, (byte)Manikin, 0x50);
                SendSerial(1, "SN1");
                Send(2, (byte)Manikin, 0x50);
                SendSerial(2, "SN2");
                SendPc(0xB1);
                SendPc(0xB3);
                // Drops the ADDED events so that only the removals are compared at the end.
                events.Clear();
                foreach (var device in manager.devices.Values)
                {
                    // Backdating every device by 13 seconds makes each one old enough for
                    // CheckForOldDevices to drop it, unless a fresh advert arrives before the
                    // check.
                    device.LastSeen = DateTime.UtcNow.AddSeconds(-13);
                }
                Send(2, (byte)Manikin, 0x50); // 2 and the instructor PC still advertise
                SendPc(0xB1);

                // Called with null directly, as a timer callback's state would be, so the test
                // needs no wait.
                manager.CheckForOldDevices(null);

                Assert.Equal(new[] { 2UL, 0xB1UL }, manager.devices.Keys.OrderBy(k => k));
            }
            Assert.Equal(new[] { $"{BLEDeviceChangeEnum.BLEDEVICE_REMOVED} 1 SN1", $"{BLEDeviceChangeEnum.BLEDEVICE_REMOVED} {0xB3} Other PC" }, events);
        }
    }
}
