using System;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android_Bluetooth;
using Android_Bluetooth.Code.Callback;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Model;
using Android_SeriaPort.Code.MyAdapter;
using Android_SeriaPort.Code.MyReceiver;

namespace Android_SeriaPort
{
    /// <summary>
    /// 扫描蓝牙设备，点击设备连接
    /// </summary>
    [Activity(Label = "BlueActivity", Theme = "@style/NoTitleTheme")]
    public class BlueActivity : BaseActivity
    {
        private BluetoothScanCallback scanCallback;
        private BlueDeviceAdapter adapter;

        public BlueActivity() : base(Resource.Layout.Activity_BlueActivity)
        {
        }

        public override void InitUI()
        {
            RecyclerView rc_LogList = FindViewById<RecyclerView>(Resource.Id.rc_LogList);
            rc_LogList.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter is given the shared static device list Constans.BlueDeviceLogList.
            adapter = new BlueDeviceAdapter(Constans.BlueDeviceLogList);
            rc_LogList.SetAdapter(adapter);

            //开始扫描
            scanCallback = new BluetoothScanCallback();
            // RecyclerView must be notified on the UI thread, so the list-changed event is passed
            // to it there.
            scanCallback.EventDeviceListChanged += () => RunOnUiThread(() => adapter.NotifyDataSetChanged());
            // Without Bluetooth support no scan starts, and the list keeps whatever it already
            // holds.
            if (Constans.Manage.IsSupportBluetooth())
            {
                Constans.Manage.ScanBluetoothDevice(true, scanCallback);
            }
        }

        public override void InitEvent()
        {
            adapter.ItemClick += Adapter_ItemClick;
            Button bt_SetingReturn = FindViewById<Button>(Resource.Id.bt_SetingReturn);
            bt_SetingReturn.Click += Bt_SetingReturn_Click;
        }

        public override void InitBroadcast()
        {
        }

        protected override void OnDestroy()
        {
            //返回键或系统关闭时也停止扫描
            Constans.Manage.ScanBluetoothDevice(false, scanCallback);
            base.OnDestroy();
        }

        private void Bt_SetingReturn_Click(object sender, EventArgs e)
        {
            // Finish also leads to OnDestroy, which stops the scan again.
            Constans.Manage.ScanBluetoothDevice(false, scanCallback);
            Finish();
        }

        /// <summary>
        /// 停止扫描，连接点击的设备
        /// </summary>
        private void Adapter_ItemClick(BlueDevice device)
        {
            Constans.Manage.ScanBluetoothDevice(false, scanCallback);
            // The chosen name is saved under the key WhenConnectedBluetoothName.
            SaveReadUserConfig.SaveUserConfig("WhenConnectedBluetoothName", device.Name);
            Constans.RemoteBluetoothDevice_Name = device.Name;
            // The address is stored on BlueReceiver before ConnectDevice is called.
            BlueReceiver.macaddress = device.Address;
            Constans.Manage.ConnectDevice(device.Address);
            Finish();
        }
    }
}
