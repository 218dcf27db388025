/*
 * Wraps Bluetooth LE access for one Activity: permission requests, adapter and location checks,
 * scanning, connecting, and writing command packets to the device. mBluetoothAdapter is filled by
 * IsSupportBluetooth or ConnectDevice. OpenBluetooth, TestBondConnection and ScanBluetoothDevice
 * do nothing until it is set. ConnectDevice stores the GATT connection in Constans.BluetoothGatt,
 * which every write method then uses. Each write builds a byte packet with SendOrderUtils, logs it
 * as hex, and sends it without asking the device for a response. Several calls block the calling
 * thread with sleeps or waits.
 */
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android_Bluetooth.Code.Callback;
using System.Text;
using System.Threading.Tasks;
using Activity = Android.App.Activity;
using Exception = System.Exception;

namespace Android_Bluetooth
{
    public class Manage
    {
        private Activity mActivity;
        public BluetoothAdapter mBluetoothAdapter;

        /// <summary>
        /// The activity serves as the context for system services, toasts, GATT connections and the
        /// intents started here.
        /// </summary>
        public Manage(Activity activity)
        {
            mActivity = activity;
        }
        /// <summary>
        /// 初始化 蓝牙相关权限
        /// </summary>
        public void InitPermission()
        {
            string[] PERMISSIONS_STORAGE = new string[] {
                                            Manifest.Permission.AccessCoarseLocation,
                                            Manifest.Permission.AccessFineLocation,
                                            Manifest.Permission.BindDeviceAdmin,
                                            Manifest.Permission.Bluetooth,
                                            Manifest.Permission.BluetoothAdmin,
                                            Manifest.Permission.AccessBackgroundLocation
            };
            // Request code 1000 is the value the activity's permission-result callback receives
            // for this request.
            ActivityCompat.RequestPermissions(mActivity, PERMISSIONS_STORAGE, 1000);
        }

        /// <summary>
        /// 设备是否支持蓝牙通信
        /// </summary>
        /// <returns></returns>
        public bool IsSupportBluetooth()
        {
            BluetoothManager bluetoothManager = (BluetoothManager)mActivity.GetSystemService(Context.BluetoothService);
            // Caches the adapter for the methods that check mBluetoothAdapter. A null adapter
            // means the device has no Bluetooth hardware, and the method shows a toast and returns
            // false.
            mBluetoothAdapter = bluetoothManager.Adapter;
            if (mBluetoothAdapter == null)
            {
                Toast.MakeText(mActivity, "当前设备不支持蓝牙通信！", ToastLength.Short).Show();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 请求打开蓝牙
        /// </summary>
        public void RequestEnableBluetooth()
        {
            Intent ienablebt = new Intent(Android.Bluetooth.BluetoothAdapter.ActionRequestEnable);
            // Request code 0 identifies this request in the activity result. OpenBluetooth sends
            // the same intent with code 1.
            mActivity.StartActivityForResult(ienablebt, 0);//该方法会回调
        }
        /// <summary>
        /// 判断蓝牙是否可用
        /// </summary>
        /// <returns></returns>
        public bool IsBluetoothEnabled()
        {
            // Reads a fresh adapter from the application context instead of mBluetoothAdapter, so
            // it does not depend on IsSupportBluetooth having run.
            BluetoothManager bluetoothManager = (BluetoothManager)Application.Context.GetSystemService(Context.BluetoothService);
            //获取适配器
            BluetoothAdapter bluetoothAdapter = bluetoothManager.Adapter;
            //检查蓝牙是否开启 
            return bluetoothAdapter.IsEnabled;
        }
        /// <summary>
        /// 判断GPS 位置是否可用
        /// </summary>
        /// <returns></returns>
        public bool IsLocationEnabled()
        {
            LocationManager locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
            //通过GPS卫星定位，定位级别可以精确到街（通过24颗卫星定位，在室外和空旷的地方定位准确、速度快）
            bool isGPSOK = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            //通过WLAN或移动网络(3G/2G)确定的位置（也称作AGPS，辅助GPS定位。主要用于在室内或遮盖物（建筑群或茂密的深林等）密集的地方定位）
            bool isNetworkProvider = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
            // Either provider is enough. For example, GPS off and network on still returns true.
            return isGPSOK || isNetworkProvider;
        }
        /// <summary>
        /// 打开位置服务
        /// </summary>
        public void OpenLocationSettings()
        {
            // NewTask lets the settings screen start as its own task.
            Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings); intent.AddFlags(ActivityFlags.NewTask);
            mActivity.StartActivity(intent);
        }
        /// <summary>
        /// 打开蓝牙
        /// </summary>
        public void OpenBluetooth()
        {
            // Skipped when the adapter was never cached or Bluetooth is already on.
            if ((mBluetoothAdapter != null) && (!mBluetoothAdapter.IsEnabled))
            {
                //打开蓝牙
                Intent enableBtIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                mActivity.StartActivityForResult(enableBtIntent, 1);//该方法会回调
            }
        }
        /// <summary>
        /// 测试蓝牙连接
        /// </summary>
        /// <returns></returns>
        public bool TestBondConnection()
        {
            // Result stays false unless a bonded LE device exposes ServiceUUID. It is also false
            // when the adapter is unset or off, or when an exception is caught. The loop stops at
            // the first match.
            bool test = false;
            try
            {
                if ((mBluetoothAdapter != null) && (mBluetoothAdapter.IsEnabled))
                {
                    //本机蓝牙中所匹配的设备信息  mBluetoothAdapter.BondedDevices
                    var setDevices = mBluetoothAdapter.BondedDevices;
                    foreach (BluetoothDevice device in setDevices)
                    {
                        if (device.Type == BluetoothDeviceType.Le)////BluetoothDeviceType.Le为低功耗蓝牙
                        {
                            // Each test opens its own GATT connection with a new callback,
                            // separate from Constans.BluetoothGatt.
                            BluetoothGatt bluetoothGatt = mBluetoothAdapter.GetRemoteDevice(device.Address).ConnectGatt(mActivity, false, new BluetoothGATTCallBack(mActivity), BluetoothTransports.Le);
                            //连接后发现服务才有服务，最多等5秒
                            for (int i = 0; i < 50 && bluetoothGatt.GetService(Constans.ServiceUUID) == null; i++)
                            {
                                // Polls up to 50 times at 100 ms, so each LE device can block the
                                // calling thread for about five seconds. The loop ends early once
                                // the service appears.
                                Java.Lang.Thread.Sleep(100);
                            }
                            BluetoothGattService service = bluetoothGatt.GetService(Constans.ServiceUUID);
                            //只是测试，关闭这个连接
                            bluetoothGatt.Close();
                            // The test connection is already closed here, whether or not the
                            // service was found.
                            if (service != null)
                            {
                                test = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("测试蓝牙连接出错：" + e.Message);
            }
            return test;
        }
        /// <summary>
        /// 连接蓝牙设备
        /// </summary>
        /// <param name="DeviceAddress">设备地址</param>
        public bool ConnectDevice(string DeviceAddress)
        {
            try
            {
                //初始化
                BluetoothManager bluetoothManager = (BluetoothManager)mActivity.GetSystemService(Context.BluetoothService);//返回一个处理低级别蓝牙适配器的BluetoothManagerAdapter
                // Re-reads the adapter, so connecting works even if IsSupportBluetooth was never
                // called.
                mBluetoothAdapter = bluetoothManager.Adapter;//获得系统所有蓝牙设备
                BluetoothDevice device = mBluetoothAdapter.GetRemoteDevice(DeviceAddress);
                // API 23 and above pass the LE transport explicitly. Older versions use the
                // overload without a transport argument.
                if ((int)Build.VERSION.SdkInt >= 23)//版本大于等于6.0
                {
                    //低功耗蓝牙，允许对蓝牙进行连接
                    BluetoothGATTCallBack bluetoothGATTCallBack_temp = new BluetoothGATTCallBack(mActivity);
                    Constans.BluetoothGatt = device.ConnectGatt(mActivity, false, bluetoothGATTCallBack_temp, BluetoothTransports.Le);//TRANSPORT_LE低功耗
                }
                else
                {
                    //低功耗蓝牙，允许对蓝牙进行连接
                    BluetoothGATTCallBack bluetoothGATT = new BluetoothGATTCallBack(mActivity);
                    Constans.BluetoothGatt = device.ConnectGatt(mActivity, false, bluetoothGATT);
                }
                // True only means the connect request returned a GATT object. The link itself
                // comes up later and is reported through the callback.
                if (Constans.BluetoothGatt != null)
                {
                    Constans.RemoteBluetoothDevice = device;
                    // Resets IsZhuDongDuanKai for the new connection.
                    Constans.IsZhuDongDuanKai = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception, such as a malformed address, gives false.
                return false;
            }
        }
        /// <summary>
        /// 断开蓝牙
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                if (Constans.BluetoothGatt != null)
                {
                    // Constans.BluetoothGatt is neither closed nor set to null, so the write
                    // methods still see the old object.
                    Constans.BluetoothGatt.Disconnect();
                }
                if (mBluetoothAdapter != null)
                {
                    // The field keeps pointing at the disposed adapter. Exceptions are swallowed
                    // and the method always returns true.
                    mBluetoothAdapter.Dispose();
                }
            }
            catch (Exception e)
            {
            }
            return true;
        }
        /// <summary>
        /// 扫描蓝牙设备
        /// </summary>
        /// <param name="Enable">实现停止和开始扫描蓝牙设备的功能</param>
        /// <param name="scanCallback">搜索到周围蓝牙设备回调接口类</param>
        public void ScanBluetoothDevice(bool Enable, BluetoothScanCallback scanCallback)
        {
            // When the adapter is unset or off, both start and stop requests are ignored.
            if (mBluetoothAdapter != null && mBluetoothAdapter.IsEnabled == true)
            {
                //自定义搜索过滤条件
                ScanSettings.Builder scanSettingsBuilder = new ScanSettings.Builder()
                        .SetScanMode(Android.Bluetooth.LE.ScanMode.LowLatency)//设置搜索模式。SCAN_MODE_LOW_LATENCY在前台扫描时  只有sCAN_MODE_LOW_LATENCY模式可以扫描到设备
                        .SetCallbackType(ScanCallbackType.AllMatches)//设置蓝牙LE扫描的回调类型
                        .SetMatchMode(BluetoothScanMatchMode.Sticky);//匹配模式。蓝牙LE扫描过滤器硬件匹配的最低水平的两个选项列表匹配

                // A delay of 0 delivers each result immediately instead of batching.
                if (mBluetoothAdapter.IsOffloadedScanBatchingSupported)//是否批量扫描
                {
                    //支持批量间隔以毫秒为单位  0表示无延迟  设置发送结果的间隔
                    scanSettingsBuilder.SetReportDelay(0);
                }

                //开始BTLE扫描
                BluetoothLeScanner bluetoothLeScanner = mBluetoothAdapter.BluetoothLeScanner;

                if (Enable)
                {
                    //开始扫描
                    bluetoothLeScanner.StartScan(null, scanSettingsBuilder.Build(), scanCallback);
                }
                else
                {
                    //停止扫描
                    bluetoothLeScanner.StopScan(scanCallback);
                }
            }
        }
        /// <summary>
        /// Sends the ASCII name through Constans.Manage with address 0x44 and length argument 0x09,
        /// then waits 100 ms. It returns false for a null or empty name or when an exception is
        /// caught.
        /// </summary>
        public bool WriteBluetoothName(string et_BluetoothName)
        {
            try
            {
                if (string.IsNullOrEmpty(et_BluetoothName) == false)
                {
                    // ASCII encoding turns any non-ASCII character into '?'.
                    byte[] value1 = Encoding.ASCII.GetBytes(et_BluetoothName);
                    Constans.Manage.Write(0x44, 0x09, value1);//02/01 设置蓝牙名称
                    // Blocks the calling thread; it does not yield.
                    Task.Delay(100).Wait();
                    return true;
                }
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
            return false;
        }
        /// <summary>
        /// Looks up the characteristic on every call. It needs a connected Constans.BluetoothGatt
        /// whose services were discovered; otherwise the lookup gives null and the call throws.
        /// </summary>
        public void Write(int Address, int Temp)
        {
            var TransferServiceClient = Constans.BluetoothGatt.GetService(Constans.ServiceUUID);
            BluetoothGattCharacteristic ReceiveCharc = TransferServiceClient.GetCharacteristic(Constans.CharacteristicUUID);
            byte[] value = Code.Common.SendOrderUtils.writeByte(Address, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                // Builds an uppercase two-digit hex dump used only for the log. For example, bytes
                // 0x0A 0xFF give "0AFF".
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            // NoResponse means the write returns without a confirmation from the device.
            ReceiveCharc.WriteType = GattWriteType.NoResponse;
            ReceiveCharc.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(ReceiveCharc);
            // isWritten is only logged; a false result is not retried or reported to the caller.
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        /// <summary>
        /// Same flow as the two-argument Write, but the packet carries an explicit length and
        /// payload. It first requests a 240-byte MTU. RequestMtu is asynchronous, and the 200 ms
        /// sleep is the only wait before the write.
        /// </summary>
        public void Write(int Address, int Lenght, byte[] Temp)
        {
            var TransferServiceClient = Constans.BluetoothGatt.GetService(Constans.ServiceUUID);
            BluetoothGattCharacteristic ReceiveCharc = TransferServiceClient.GetCharacteristic(Constans.CharacteristicUUID);
            byte[] value = Code.Common.SendOrderUtils.writeByte(Address, Lenght, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            ReceiveCharc.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(200);
            ReceiveCharc.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(ReceiveCharc);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        /// <summary>
        /// Uses the characteristic cached in BluetoothGATTCallBack.gattCharacteristicStatic instead
        /// of looking it up, so that must be set first. myCrc is passed by reference into
        /// writeByteFlash, so any change it makes is visible to the caller for the next call. It
        /// sleeps only 100 ms after the MTU request.
        /// </summary>
        public void WriteFlash(int Address, int Lenght, byte[] Temp, ref int myCrc)
        {
            byte[] value = Code.Common.SendOrderUtils.writeByteFlash(Address, Lenght, Temp, ref myCrc);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            BluetoothGATTCallBack.gattCharacteristicStatic.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(100);
            BluetoothGATTCallBack.gattCharacteristicStatic.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(BluetoothGATTCallBack.gattCharacteristicStatic);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        public void WriteFlashDeviceClass(int Temp)
        {
            // Packet is built with address 0 and sent on the cached static characteristic, as
            // WriteFlash does.
            byte[] value = Code.Common.SendOrderUtils.writeByteDeviceClass(0, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            BluetoothGATTCallBack.gattCharacteristicStatic.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(100);
            BluetoothGATTCallBack.gattCharacteristicStatic.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(BluetoothGATTCallBack.gattCharacteristicStatic);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        /// <summary>
        /// Unlike the int overload, this one looks up the characteristic through
        /// Constans.BluetoothGatt. It builds the packet with writeByteFlashDeviceClass using
        /// address 0 and length argument 1, and waits 200 ms after the MTU request.
        /// </summary>
        public void WriteFlashDeviceClass(byte[] Temp)
        {
            var TransferServiceClient = Constans.BluetoothGatt.GetService(Constans.ServiceUUID);
            BluetoothGattCharacteristic ReceiveCharc = TransferServiceClient.GetCharacteristic(Constans.CharacteristicUUID);
            byte[] value = Code.Common.SendOrderUtils.writeByteFlashDeviceClass(0, 1, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            ReceiveCharc.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(200);
            ReceiveCharc.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(ReceiveCharc);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        /// <summary>
        /// Same steps as the three-argument Write, except the packet comes from writeByteFlashEnd.
        /// </summary>
        public void WriteFlashEnd(int Address, int Lenght, byte[] Temp)
        {
            var TransferServiceClient = Constans.BluetoothGatt.GetService(Constans.ServiceUUID);
            BluetoothGattCharacteristic ReceiveCharc = TransferServiceClient.GetCharacteristic(Constans.CharacteristicUUID);
            byte[] value = Code.Common.SendOrderUtils.writeByteFlashEnd(Address, Lenght, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            ReceiveCharc.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(200);
            ReceiveCharc.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(ReceiveCharc);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        /// <summary>
        /// Builds the same writeByte packet and follows the same steps as the three-argument Write,
        /// so both send identical bytes for identical arguments.
        /// </summary>
        public void WriteFile(int Address, int Lenght, byte[] Temp)
        {
            var TransferServiceClient = Constans.BluetoothGatt.GetService(Constans.ServiceUUID);
            BluetoothGattCharacteristic ReceiveCharc = TransferServiceClient.GetCharacteristic(Constans.CharacteristicUUID);
            byte[] value = Code.Common.SendOrderUtils.writeByte(Address, Lenght, Temp);
            StringBuilder builder = new StringBuilder();
            foreach (byte b in value)
            {
                builder.Append((b & 0xFF).ToString("X2").Trim());
            }
            ReceiveCharc.WriteType = GattWriteType.NoResponse;
            Constans.BluetoothGatt.RequestMtu(240);
            Java.Lang.Thread.Sleep(200);
            ReceiveCharc.SetValue(value);
            var isWritten = Constans.BluetoothGatt.WriteCharacteristic(ReceiveCharc);
            System.Console.WriteLine(isWritten + "写入数据：" + builder);
        }
        public void SetTaskStatus()
        {
        }
    }
}
