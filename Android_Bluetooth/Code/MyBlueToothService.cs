using System;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android_Bluetooth.Code.Callback;
using Android_Bluetooth.Code.Common;

namespace Android_Bluetooth.Code
{
    /// <summary>
    /// 读取主板数据的服务：连接后每秒读取一次
    /// </summary>
    public class MyBlueToothService
    {
        /// <summary>
        /// Makes StartReadData start only one polling loop. It is private and never reset, and the
        /// loop never exits, so polling lasts as long as the process.
        /// </summary>
        private static bool IsStart = false;

        /// <summary>
        /// 开始读取，只启动一次
        /// </summary>
        public static void StartReadData()
        {
            if (IsStart)
            {
                return;
            }
            IsStart = true;
            Task.Run(async () =>
            {
                while (true)
                {
                    try
                    {
                        BluetoothGattCharacteristic characteristic = BluetoothGATTCallBack.gattCharacteristicStatic;
                        // Every condition is rechecked on each tick. While disconnected, paused or
                        // not yet discovered, the loop keeps running but sends nothing.
                        if (Constans.IsConnection && !Constans.TaskReadDataIsStop && characteristic != null && Constans.BluetoothGatt != null)
                        {
                            //第一次全部读取，之后读取实时数据
                            byte[] value = SendOrderUtils.readByte(0x03, 0, Constans.RealAll ? 90 : 40);
                            // A NoResponse write does not wait for the board to acknowledge it.
                            characteristic.WriteType = GattWriteType.NoResponse;
                            characteristic.SetValue(value);
                            Constans.BluetoothGatt.WriteCharacteristic(characteristic);
                            Constans.BluetoothEvent.OnMsgEventBlueSendData(value);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("读取数据出错：" + e.Message);
                    }
                    // The delay is outside the try, so a failed tick still waits one second before
                    // the next attempt.
                    await Task.Delay(1000);
                }
            });
        }
    }
}
