/*
 * Holds process-wide static state for the Bluetooth link. It stores the shared Manage instance,
 * the GATT connection and remote device, the UUIDs used to reach the data characteristic, and
 * flags about disconnect causes and data-reading tasks. Manage.ConnectDevice fills BluetoothGatt
 * and RemoteBluetoothDevice and clears IsZhuDongDuanKai. Manage's write methods look up
 * ServiceUUID and CharacteristicUUID on BluetoothGatt, so a connection must exist before any
 * write. Nothing here synchronizes access between threads.
 */
using Android.Bluetooth;
using Android_Bluetooth.Code.Callback;
using Android_Bluetooth.Code.Event;
using Android_Bluetooth.Model;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Android_Bluetooth
{
    public class Constans
    {
        /// <summary>
        /// Must be assigned before Manage.WriteBluetoothName runs, because that method writes
        /// through this field rather than through its own instance.
        /// </summary>
        public static Manage Manage;
        public static bool IsConnection { get; set; } = false;
        /// <summary>
        /// 服务UUID
        /// </summary>
        public static Java.Util.UUID ServiceUUID = Java.Util.UUID.FromString("0000FFE0-0000-1000-8000-00805F9B34FB");
        /// <summary>
        /// 特征UUID
        /// </summary>
        public static Java.Util.UUID CharacteristicUUID = Java.Util.UUID.FromString("0000FFE1-0000-1000-8000-00805F9B34FB");
        /// <summary>
        /// 特征描述UUID
        /// </summary>
        public static Java.Util.UUID DESUUID = Java.Util.UUID.FromString("00002902-0000-1000-8000-00805F9B34FB");
        /// <summary>
        /// 主线程：事件线程
        /// </summary>
        public static BluetoothEvent BluetoothEvent = new BluetoothEvent();
        /// <summary>
        /// 主动断开的
        /// </summary>
        public static bool IsZhuDongDuanKai = false;
        /// <summary>
        /// 蓝牙距离断开的
        /// </summary>
        public static bool IsLanYaJuLiDuanKai = false;
        /// <summary>
        /// 源设备
        /// </summary>
        public static BluetoothDevice RemoteBluetoothDevice = null;
        public static string RemoteBluetoothDevice_Name = null;
        /// <summary>
        /// Set by Manage.ConnectDevice and read by every Manage write method. Manage.Disconnect
        /// disconnects it but leaves the reference in place.
        /// </summary>
        public static BluetoothGatt BluetoothGatt = null;
        public static bool IsSelfUpdateFirst { get; set; } = false;
        public static bool TaskReadDataIsStop = false;
        public static bool TaskReadDataIsStopAndBreak = false;
        public static bool TaskReadDataUpdateStatus = false;
        /// <summary>
        /// 全部读取
        /// </summary>
        public static bool RealAll = true;
        /// <summary>
        /// 每一次读取都有返回 数据
        /// </summary>
        public static bool TaskReadReadIsOK = true;
        /// <summary>
        /// 标记是否第一次读取完成，最开始读
        /// </summary>
        public static bool IsFirstReadOver { get; set; } = false;
        /// <summary>
        /// 工作日志的设备列表
        /// </summary>
        public static List<BlueDevice> BlueDeviceLogList = new List<BlueDevice>();
    }
}
