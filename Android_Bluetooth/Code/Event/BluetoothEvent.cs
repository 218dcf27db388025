using Android_Bluetooth.Code.Model;

namespace Android_Bluetooth.Code.Event
{
    /// <summary>
    /// 蓝牙收发数据的事件
    /// </summary>
    public class BluetoothEvent
    {
        public delegate void MsgEventBlueReceiveData(SeialPortData data);
        /// <summary>
        /// 收到主板数据
        /// </summary>
        public event MsgEventBlueReceiveData msgEventBlueReceiveData;

        public delegate void MsgEventBlueSendData(byte[] data);
        /// <summary>
        /// 向主板发送了数据
        /// </summary>
        public event MsgEventBlueSendData msgEventBlueSendData;

        /// <summary>
        /// Does nothing when no handler is subscribed. Handlers run synchronously on the caller's
        /// thread.
        /// </summary>
        public void OnMsgEventBlueReceiveData(SeialPortData data)
        {
            msgEventBlueReceiveData?.Invoke(data);
        }

        /// <summary>
        /// The read loop raises this after it writes each request frame.
        /// </summary>
        public void OnMsgEventBlueSendData(byte[] data)
        {
            msgEventBlueSendData?.Invoke(data);
        }
    }
}
