// Android 的替身：Android.Bluetooth 的低功耗蓝牙部分。连接的另一端是替身主板（ControllerBoard）：
// 连接、发现服务 FFE0/FFE1、打开通知（描述符 2902）、写特征把帧交给主板，主板的应答按 MTU 分包，
// 和 Android 一样在另一个线程（binder 线程）上回调 BluetoothGattCallback。
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Bluetooth.LE;
using Android.Content;
using Android.Runtime;
using Java.Util;

namespace Android.Bluetooth
{
    public enum GattStatus
    {
        Success = 0,
        Failure = 257
    }

    public enum ProfileState
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3
    }

    public enum GattWriteType
    {
        NoResponse = 1,
        Default = 2
    }

    public enum BluetoothDeviceType
    {
        Classic = 1,
        Le = 2
    }

    public enum BluetoothTransports
    {
        Auto = 0,
        Le = 2
    }

    public class BluetoothManager
    {
        public BluetoothAdapter Adapter
        {
            get { return BluetoothAdapter.DefaultAdapter; }
        }
    }

    public class BluetoothAdapter
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled { get; private set; } = true;

        public bool IsOffloadedScanBatchingSupported
        {
            get { return false; }
        }

        public BluetoothLeScanner BluetoothLeScanner { get; } = new BluetoothLeScanner();

        /// <summary>
        /// 替身手机上没有配对过的设备
        /// </summary>
        public ICollection<BluetoothDevice> BondedDevices { get; } = new List<BluetoothDevice>();

        public bool Enable()
        {
            IsEnabled = true;
            return true;
        }

        public BluetoothDevice GetRemoteDevice(string address)
        {
            // Any string is accepted as an address here. Android throws for an address that is not
            // in valid colon-separated form.
            return new BluetoothDevice(address);
        }

        public void Dispose()
        {
        }
    }

    public class BluetoothDevice
    {
        internal BluetoothDevice(string address)
        {
            Address = address;
        }

        public string Address { get; }

        public string Name
        {
            get { return ControllerBoard.Find(Address)?.Name; }
        }

        public BluetoothDeviceType Type
        {
            get { return BluetoothDeviceType.Le; }
        }

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback)
        {
            return ConnectGatt(context, autoConnect, callback, BluetoothTransports.Auto);
        }

        /// <summary>
        /// autoConnect and transport are ignored. The stub tries once and reports failure after
        /// ConnectTimeoutMs, whereas Android with autoConnect waits until the device appears.
        /// </summary>
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport)
        {
            BluetoothGatt gatt = new BluetoothGatt(this, callback);
            gatt.Connect();
            return gatt;
        }
    }

    public class BluetoothGattCallback
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
        }

        public virtual void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {
        }

        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
        }

        public virtual void OnMtuChanged(BluetoothGatt gatt, int mtu, GattStatus status)
        {
        }
    }

    public class BluetoothGatt
    {
        /// <summary>
        /// 连接不在范围内的设备时，多久后报告连接失败
        /// </summary>
        public static int ConnectTimeoutMs = 3000;

        private readonly BluetoothDevice device;
        private readonly BluetoothGattCallback callback;
        private readonly BlockingCollection<Action> binder = new BlockingCollection<Action>();
        private readonly List<BluetoothGattService> services = new List<BluetoothGattService>();
        private ControllerBoard board;
        private volatile ProfileState state = ProfileState.Connecting;
        private int mtu = 23;
        private bool notification;
        private bool descriptorEnabled;

        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback)
        {
            this.device = device;
            this.callback = callback;
            new Thread(() =>
            {
                foreach (Action action in binder.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        AndroidHost.Print("FATAL EXCEPTION: binder: " + e);
                    }
                }
            }) { IsBackground = true, Name = "binder" }.Start();
        }

        public BluetoothDevice Device
        {
            get { return device; }
        }

        internal bool IsConnected
        {
            get { return state == ProfileState.Connected; }
        }

        /// <summary>
        /// 交给 binder 线程，连接断开后不再接收
        /// </summary>
        private void Enqueue(Action action)
        {
            lock (binder)
            {
                if (!binder.IsAddingCompleted)
                {
                    binder.Add(action);
                }
            }
        }

        internal void Connect()
        {
            Enqueue(() =>
            {
                Thread.Sleep(50);
                ControllerBoard found = ControllerBoard.Find(device.Address);
                if (found != null && found.InReach)
                {
                    board = found;
                    state = ProfileState.Connected;
                    board.Attach(this);
                    callback.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Connected);
                }
                else
                {
                    Thread.Sleep(ConnectTimeoutMs);
                    Lost((GattStatus)133);
                }
            });
        }

        /// <summary>
        /// 连接断开：报告一次断开，binder 线程结束
        /// </summary>
        internal void Lost(GattStatus status)
        {
            lock (binder)
            {
                if (binder.IsAddingCompleted)
                {
                    return;
                }
                binder.Add(() =>
                {
                    state = ProfileState.Disconnected;
                    board?.Detach(this);
                    callback.OnConnectionStateChange(this, status, ProfileState.Disconnected);
                });
                binder.CompleteAdding();
            }
        }

        public void Disconnect()
        {
            if (state == ProfileState.Connected)
            {
                state = ProfileState.Disconnecting;
                Lost(GattStatus.Success);
            }
        }

        public void Close()
        {
            // Close goes through Disconnect, so a connected gatt still gets a disconnection
            // callback. On Android, Close unregisters the callback and nothing more is delivered.
            Disconnect();
        }

        public bool DiscoverServices()
        {
            if (!IsConnected)
            {
                return false;
            }
            Enqueue(() =>
            {
                // The service list is fixed and built the same way every time. Android reports
                // what the remote device actually offers.
                BluetoothGattService service = new BluetoothGattService(ControllerBoard.ServiceUuid);
                BluetoothGattCharacteristic characteristic = new BluetoothGattCharacteristic(ControllerBoard.CharacteristicUuid);
                characteristic.Descriptors.Add(new BluetoothGattDescriptor(ControllerBoard.DescriptorUuid));
                service.Characteristics.Add(characteristic);
                lock (services)
                {
                    services.Clear();
                    services.Add(service);
                }
                callback.OnServicesDiscovered(this, GattStatus.Success);
            });
            return true;
        }

        public BluetoothGattService GetService(UUID uuid)
        {
            lock (services)
            {
                return services.FirstOrDefault(s => s.Uuid.Equals(uuid));
            }
        }

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            // Only a single flag is kept and the characteristic argument is ignored, so enabling
            // it on any characteristic turns notifications on.
            notification = enable;
            return true;
        }

        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            if (!IsConnected)
            {
                return false;
            }
            // No OnDescriptorWrite callback follows, since the stub's callback class has none.
            // Android reports the result of each descriptor write there.
            descriptorEnabled = descriptor.Uuid.Equals(ControllerBoard.DescriptorUuid)
                && descriptor.GetValue().SequenceEqual(BluetoothGattDescriptor.EnableNotificationValue);
            return true;
        }

        public bool RequestMtu(int mtu)
        {
            if (!IsConnected)
            {
                return false;
            }
            Enqueue(() =>
            {
                this.mtu = Math.Min(mtu, 247);
                callback.OnMtuChanged(this, this.mtu, GattStatus.Success);
            });
            return true;
        }

        /// <summary>
        /// 把帧交给主板；主板的应答按 MTU 分包通知
        /// </summary>
        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            if (!IsConnected)
            {
                return false;
            }
            // No OnCharacteristicWrite callback is sent and WriteType is not used. Android
            // confirms each write through OnCharacteristicWrite and refuses a new write while one
            // is pending.
            byte[] frame = characteristic.GetValue().ToArray();
            Enqueue(() =>
            {
                byte[] answer = IsConnected ? board.Receive(frame) : null;
                if (answer == null || !notification || !descriptorEnabled)
                {
                    return;
                }
                for (int offset = 0; offset < answer.Length; offset += mtu - 3)
                {
                    BluetoothGattCharacteristic changed = new BluetoothGattCharacteristic(characteristic.Uuid);
                    changed.SetValue(answer.Skip(offset).Take(mtu - 3).ToArray());
                    callback.OnCharacteristicChanged(this, changed);
                }
            });
            return true;
        }
    }

    public class BluetoothGattService
    {
        internal BluetoothGattService(UUID uuid)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }

        internal List<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic>();

        public BluetoothGattCharacteristic GetCharacteristic(UUID uuid)
        {
            return Characteristics.FirstOrDefault(c => c.Uuid.Equals(uuid));
        }
    }

    public class BluetoothGattCharacteristic
    {
        private byte[] value = new byte[0];

        internal BluetoothGattCharacteristic(UUID uuid)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }
        public GattWriteType WriteType { get; set; } = GattWriteType.Default;

        internal List<BluetoothGattDescriptor> Descriptors { get; } = new List<BluetoothGattDescriptor>();

        public bool SetValue(byte[] value)
        {
            this.value = value;
            return true;
        }

        public byte[] GetValue()
        {
            return value;
        }

        public BluetoothGattDescriptor GetDescriptor(UUID uuid)
        {
            return Descriptors.FirstOrDefault(d => d.Uuid.Equals(uuid));
        }
    }

    public class BluetoothGattDescriptor
    {
        public static byte[] EnableNotificationValue { get; } = { 0x01, 0x00 };

        private byte[] value = new byte[0];

        internal BluetoothGattDescriptor(UUID uuid)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }

        public bool SetValue(byte[] value)
        {
            this.value = value;
            return true;
        }

        public byte[] GetValue()
        {
            return value;
        }
    }
}

namespace Android.Bluetooth.LE
{
    public enum ScanMode
    {
        LowPower = 0,
        Balanced = 1,
        LowLatency = 2
    }

    public enum ScanCallbackType
    {
        AllMatches = 1
    }

    public enum BluetoothScanMatchMode
    {
        Aggressive = 1,
        Sticky = 2
    }

    public enum ScanFailure
    {
        AlreadyStarted = 1
    }

    public class ScanFilter
    {
    }

    public class ScanSettings
    {
        public ScanMode ScanMode { get; private set; }
        public ScanCallbackType CallbackType { get; private set; }
        public BluetoothScanMatchMode MatchMode { get; private set; }
        public long ReportDelayMillis { get; private set; }

        public class Builder
        {
            private readonly ScanSettings settings = new ScanSettings();

            public Builder SetScanMode(ScanMode scanMode)
            {
                settings.ScanMode = scanMode;
                return this;
            }

            public Builder SetCallbackType(ScanCallbackType callbackType)
            {
                settings.CallbackType = callbackType;
                return this;
            }

            public Builder SetMatchMode(BluetoothScanMatchMode matchMode)
            {
                settings.MatchMode = matchMode;
                return this;
            }

            public Builder SetReportDelay(long reportDelayMillis)
            {
                settings.ReportDelayMillis = reportDelayMillis;
                return this;
            }

            public ScanSettings Build()
            {
                return settings;
            }
        }
    }

    public class ScanResult
    {
        internal ScanResult(BluetoothDevice device)
        {
            Device = device;
        }

        public BluetoothDevice Device { get; }
    }

    public class ScanCallback
    {
        public virtual void OnScanResult(ScanCallbackType callbackType, ScanResult result)
        {
        }

        public virtual void OnScanFailed(ScanFailure errorCode)
        {
        }
    }

    /// <summary>
    /// 扫描：每秒在 UI 线程上报告一次范围内的主板
    /// </summary>
    public class BluetoothLeScanner
    {
        private readonly Dictionary<ScanCallback, Timer> scans = new Dictionary<ScanCallback, Timer>();

        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            lock (scans)
            {
                if (scans.ContainsKey(callback))
                {
                    callback.OnScanFailed(ScanFailure.AlreadyStarted);
                    return;
                }
                // The filters, and the scan mode, match mode and report delay of the settings, are
                // not applied. Every board in reach is reported again each second.
                scans[callback] = new Timer(state => AndroidHost.Post(() =>
                {
                    foreach (ControllerBoard board in ControllerBoard.All.Where(b => b.InReach))
                    {
                        lock (scans)
                        {
                            if (!scans.ContainsKey(callback))
                            {
                                return;
                            }
                        }
                        callback.OnScanResult(settings.CallbackType, new ScanResult(new BluetoothDevice(board.Address)));
                    }
                }), null, 0, 1000);
            }
        }

        public void StopScan(ScanCallback callback)
        {
            lock (scans)
            {
                if (scans.Remove(callback, out Timer timer))
                {
                    timer.Dispose();
                }
            }
        }
    }
}
