using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android_Bluetooth.Code.Callback;
using Android_Bluetooth.Code.Common;

namespace Android_Bluetooth.Code
{
    /// <summary>
    /// 通过蓝牙给主板烧录程序：每包128字节，发完一包读取主板的升级状态确认后再发下一包
    /// </summary>
    public class BlueUpdateHYD
    {
        /// <summary>
        /// 正在发送的程序版本
        /// </summary>
        public static string SendPackgeType = "";
        /// <summary>
        /// 升级进度（%）
        /// </summary>
        public static double UpdatePercent = 0;
        /// <summary>
        /// 已经发送成功的包数
        /// </summary>
        public static int LastSendPackgeCount = 0;
        /// <summary>
        /// 升级是否成功 1成功
        /// </summary>
        public static string UpdateSucessed = "";

        /// <summary>
        /// 每包字节数
        /// </summary>
        private const int PackgeSize = 128;
        /// <summary>
        /// 重发和重读的次数
        /// </summary>
        private const int TryCount = 3;

        /// <summary>
        /// 发送升级文件
        /// </summary>
        /// <param name="path">升级文件路径，文件名为版本号</param>
        /// <param name="content">升级文件内容</param>
        /// <returns>结果信息</returns>
        public static async Task<string> YmodemUpdateFile(string path, byte[] content)
        {
            // While this flag is set, 80-byte status frames only refresh the upgrade fields in
            // CuttingNotfyParsing. Every failure return clears it.
            BluetoothGATTCallBack.boolUpdateFile = true;
            UpdateSucessed = "0";
            // Ceiling division. 300 bytes give (300 + 127) / 128 = 3 packets, and the last one
            // holds 44 bytes. Empty content gives 0 packets and goes straight to the end command.
            int allCount = (content.Length + PackgeSize - 1) / PackgeSize;
            int allCrc = Crc16.crc16(content);
            string allMyCrc = allCrc.ToString();
            //同一个程序没有发完，接着上次发送
            int start = 0;
            // Resume only when the file name matches, the whole-file CRC stored on the previous
            // call matches, and fewer than all packets were confirmed. Otherwise start again from
            // packet 0.
            if (SendPackgeType == Path.GetFileNameWithoutExtension(path)
                && SaveReadUserConfig.ReadUserConfig("AllMyCrc", "") == allMyCrc
                && LastSendPackgeCount < allCount)
            {
                start = LastSendPackgeCount;
            }
            // Saved after the comparison above, so the next call compares against this file.
            SaveReadUserConfig.SaveUserConfig("AllMyCrc", allMyCrc);
            for (int i = start; i < allCount; i++)
            {
                // Packet numbers sent to the board start at 1. The last packet may be shorter than
                // 128 bytes.
                byte[] packge = content.Skip(i * PackgeSize).Take(PackgeSize).ToArray();
                if (!await SendPackge(i + 1, packge))
                {
                    BluetoothGATTCallBack.boolUpdateFile = false;
                    return "第" + (i + 1) + "包发送失败";
                }
                LastSendPackgeCount = i + 1;
                // Example: 2 of 3 packets gives 66.67.
                UpdatePercent = Math.Round(LastSendPackgeCount * 100.0 / allCount, 2);
                SaveReadUserConfig.SaveUserConfig("LastSendPackgeCount", LastSendPackgeCount.ToString());
                SaveReadUserConfig.SaveUserConfig("LastUpdatePercent", UpdatePercent.ToString());
            }
            //发送结束，等待主板升级成功
            byte[] crc = { (byte)((allCrc & 0xFF00) >> 8), (byte)(allCrc & 0x00FF) };
            for (int i = 0; i < TryCount; i++)
            {
                // Reset before each end command so a value left over from an earlier frame cannot
                // count as success.
                CuttingNotfyParsing.ShangLunShengJiBaoShengJiChengGong = -1;
                Constans.Manage.WriteFlashEnd(allCount, 1, crc);
                // Each of the 3 tries can wait up to 3 reads × 25 polls × 20 ms, about 1.5 s.
                if (await ReadUpdateStatus(() => CuttingNotfyParsing.ShangLunShengJiBaoShengJiChengGong == 1))
                {
                    UpdateSucessed = "1";
                    UpdatePercent = 100;
                    return "升级成功";
                }
            }
            BluetoothGATTCallBack.boolUpdateFile = false;
            return "升级结束没有应答";
        }

        /// <summary>
        /// 发送一包，主板确认包号和校验码后返回true，没有确认时重发
        /// </summary>
        private static async Task<bool> SendPackge(int packgeIndex, byte[] packge)
        {
            for (int i = 0; i < TryCount; i++)
            {
                int myCrc = 0;
                // Reset so that only a status read after this write can confirm the packet.
                CuttingNotfyParsing.ShangLunFaSongShengJiBao = -1;
                // The length is given in 16-bit words, rounded up: 127 bytes give 64. WriteFlash
                // fills myCrc, and the board must echo the same value.
                Constans.Manage.WriteFlash(packgeIndex, (packge.Length + 1) / 2, packge, ref myCrc);
                if (await ReadUpdateStatus(() => CuttingNotfyParsing.ShangLunFaSongShengJiBao == packgeIndex
                                                 && CuttingNotfyParsing.ShangLunShengJiBaoJiaoYanMa == myCrc))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取主板的升级状态，直到满足条件
        /// </summary>
        private static async Task<bool> ReadUpdateStatus(Func<bool> isOk)
        {
            for (int i = 0; i < TryCount; i++)
            {
                // Each round sends one read request without waiting for a write response. It then
                // polls isOk every 20 ms for up to 500 ms while OnCharacteristicChanged updates
                // the fields that isOk checks.
                byte[] value = SendOrderUtils.readByte(0x03, 0, 40);
                BluetoothGATTCallBack.gattCharacteristicStatic.WriteType = GattWriteType.NoResponse;
                BluetoothGATTCallBack.gattCharacteristicStatic.SetValue(value);
                Constans.BluetoothGatt.WriteCharacteristic(BluetoothGATTCallBack.gattCharacteristicStatic);
                for (int j = 0; j < 25; j++)
                {
                    await Task.Delay(20);
                    if (isOk())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
