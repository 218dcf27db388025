using System.Linq;
using Android.Bluetooth.LE;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Model;

namespace Android_Bluetooth.Code.Callback
{
    /// <summary>
    /// 扫描蓝牙设备的回调
    /// </summary>
    public class BluetoothScanCallback : ScanCallback
    {
        public delegate void DeviceListChanged();
        /// <summary>
        /// 扫描到的设备列表有变化
        /// </summary>
        public event DeviceListChanged EventDeviceListChanged;

        public override void OnScanResult(ScanCallbackType callbackType, ScanResult result)
        {
            string name = result.Device.Name;
            string address = result.Device.Address;
            // Devices without a name are never listed.
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            //修改过名称的设备，显示新名称
            string newName = CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName(name);
            // An empty result means no stored alias list contains this name.
            if (newName != "")
            {
                name = newName;
            }
            // Devices are keyed by address. The event fires only when a device is added or
            // renamed, not for repeated scan results.
            BlueDevice device = Constans.BlueDeviceLogList.FirstOrDefault(s => s.Address == address);
            if (device == null)
            {
                Constans.BlueDeviceLogList.Add(new BlueDevice() { Name = name, Address = address });
            }
            else if (device.Name != name)
            {
                device.Name = name;
            }
            else
            {
                return;
            }
            EventDeviceListChanged?.Invoke();
        }
    }
}
