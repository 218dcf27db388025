using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android_Bluetooth.Code.Common;

namespace Android_Bluetooth.Code.Callback
{
    /// <summary>
    /// 蓝牙连接的回调：连接状态、发现服务、收到主板数据
    /// </summary>
    public class BluetoothGATTCallBack : BluetoothGattCallback
    {
        /// <summary>
        /// 当前连接的读写特征
        /// </summary>
        public static BluetoothGattCharacteristic gattCharacteristicStatic;
        /// <summary>
        /// 是否正在烧录主板程序
        /// </summary>
        public static bool boolUpdateFile = false;

        private Activity mActivity;
        /// <summary>
        /// 收到的还没有拼成一帧的数据
        /// </summary>
        private List<byte> listReceive = new List<byte>();

        public BluetoothGATTCallBack(Activity activity)
        {
            mActivity = activity;
        }

        public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
            // Set on every state change, so a disconnect clears it before listeners get the
            // broadcast.
            Constans.IsConnection = newState == ProfileState.Connected;
            //通知连接状态
            Intent intent = new Intent("AndroidX.Xamarin.BlueConnectionStateChange");
            intent.PutExtra("State", newState.ToString());
            mActivity.SendBroadcast(intent);
            if (newState == ProfileState.Connected)
            {
                // Characteristics can only be looked up after discovery, which ends in
                // OnServicesDiscovered.
                gatt.DiscoverServices();
            }
        }

        public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {
            BluetoothGattService service = gatt.GetService(Constans.ServiceUUID);
            // Without the service, notifications stay off and gattCharacteristicStatic keeps its
            // previous value.
            if (service == null)
            {
                return;
            }
            BluetoothGattCharacteristic characteristic = service.GetCharacteristic(Constans.CharacteristicUUID);
            //打开通知
            gatt.SetCharacteristicNotification(characteristic, true);
            // The board only pushes data once both the local notification switch and the client
            // configuration descriptor are set.
            BluetoothGattDescriptor descriptor = characteristic.GetDescriptor(Constans.DESUUID);
            descriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray());
            gatt.WriteDescriptor(descriptor);
            gattCharacteristicStatic = characteristic;
        }

        public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            // A notification may carry part of a frame or more than one frame, so bytes are
            // buffered until a whole frame is present.
            listReceive.AddRange(characteristic.GetValue());
            // Three bytes are the minimum needed to read the byte count of a read reply.
            while (listReceive.Count >= 3)
            {
                //找帧头
                if (listReceive[0] != 0x64)
                {
                    // Drop bytes until the 0x64 header to resynchronise after garbage or a broken
                    // frame.
                    listReceive.RemoveAt(0);
                    continue;
                }
                //读取的应答：帧头、功能码、字节数、数据、CRC；写入的应答8个字节
                int lenght = listReceive[1] == 0x03 ? listReceive[2] + 5 : 8;
                if (listReceive.Count < lenght)
                {
                    // Keep the partial frame buffered and wait for the next notification.
                    break;
                }
                byte[] bytes = listReceive.GetRange(0, lenght).ToArray();
                listReceive.RemoveRange(0, lenght);
                // Write acknowledgements are removed from the buffer and ignored.
                if (bytes[1] != 0x03)
                {
                    continue;
                }
                try
                {
                    // Replies with 180 data bytes carry the full block, and replies with 80 carry
                    // the short status block. Any other length is dropped. Offset 3 skips the
                    // header, the function code and the byte count.
                    if (bytes[2] == 180)
                    {
                        CuttingNotfyParsing.parsingNotfy_All(bytes, 3);
                        Constans.RealAll = false;
                    }
                    else if (bytes[2] == 80)
                    {
                        CuttingNotfyParsing.parsingNotfy(bytes, 3);
                    }
                }
                catch (Exception e)
                {
                    // A parse error only loses this frame. The loop goes on with the bytes that
                    // follow.
                    Console.WriteLine("解析数据出错：" + e.Message);
                }
            }
        }
    }
}
