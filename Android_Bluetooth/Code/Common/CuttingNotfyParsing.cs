/*
 * Decodes notification frames from a Bluetooth-connected device. The results go into a
 * SeialPortData snapshot, App.config settings and static upgrade-status fields, and the snapshot
 * is then published through BluetoothEvent.OnMsgEventBlueReceiveData. parsingNotfy_All reads the
 * full frame, up to offset startIndex+179, including ICCID, thresholds, coefficients and the
 * device name. parsingNotfy reads only the live readings up to offset 79, and hands off to
 * parsingNotfyUpdateStatus while BluetoothGATTCallBack.boolUpdateFile is set. Integers are
 * big-endian words decoded by Number16To10, and floats are byte-reversed before BitConverter. The
 * cleaned device name also feeds an alias table in user config, which SaveAllBluetoothNameInfo
 * maintains and CheckScanDeviceNameAndReturnNewBluetoothName queries.
 */
using Android_Bluetooth.Code.Callback;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Code.Model;
using Android_Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Android_Bluetooth.Code.Model.SeialPortData;
using static Android_Bluetooth.Constans;

namespace Android_Bluetooth.Code.Common
{
    /// <summary>
    /// Every member is static, so parsed state is shared across calls through the static fields
    /// below and App.config. Callers pass a buffer and the index where the frame starts. Each
    /// parser reads fixed offsets from that index without checking the buffer length first.
    /// </summary>
    public class CuttingNotfyParsing
    {
        /// <summary>
        /// Read only by parsingNotfy_All: while it is true, that method also copies the alarm bits
        /// into the snapshot's *First fields. Nothing in this class sets it to false.
        /// </summary>
        public static bool IsFirstRun = true;
        /// <summary>
        /// Set to DateTime.Now at the end of parsingNotfy_All, parsingNotfy and
        /// parsingNotfyUpdateStatus, so it holds the local time of the last frame decoded without
        /// an exception. parsingNotfyBuleName does not update it.
        /// </summary>
        public static DateTime LastGetDataDateTime;
        /// <summary>
        /// 上轮发送的升级包
        /// </summary>
        public static int ShangLunFaSongShengJiBao { get; set; } = -1;

        /// <summary>
        /// 上轮升级包是否升级成功
        /// </summary>
        public static int ShangLunShengJiBaoShengJiChengGong { get; set; } = -1;

        /// <summary>
        /// 上轮升级包校验码
        /// </summary>
        public static int ShangLunShengJiBaoJiaoYanMa { get; set; } = 0;

        /// <summary>
        /// 上轮升级包第2个校验码
        /// </summary>
        public static int ShangLunShengJiBaoJiaoYanMa2 { get; set; } = 0;


        /// <summary>
        /// Written as DateTime.Now.ToString() by parsingNotfy and parsingNotfyUpdateStatus, so its
        /// text format follows the current culture. It stays empty until one of those runs, and
        /// parsingNotfy_All does not write it.
        /// </summary>
        public static string strBlueDisconnectLastDateTime = "";

        /// <summary>
        /// The highest byte read is startIndex + 179, so bytes must hold at least startIndex + 180
        /// elements. A shorter buffer throws IndexOutOfRangeException partway through, after
        /// earlier App.config assignments have already taken effect. Fields are read from fixed
        /// offsets, so the order of the steps below does not change any decoded value.
        /// </summary>
        public static void parsingNotfy_All(byte[] bytes, int startIndex)
        {

            // A new snapshot per frame, published only through the event at the end, so
            // subscribers receive it with every field below already filled.
            SeialPortData serialPortData = new SeialPortData();
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            // The ICCID is the 20 bytes at offsets 1 through 20, turned into text one ASCII
            // character per byte.
            var bytesICCID = new byte[] { bytes[startIndex + 1], bytes[startIndex + 2], bytes[startIndex + 3], bytes[startIndex + 4], bytes[startIndex + 5], bytes[startIndex + 6], bytes[startIndex + 7], bytes[startIndex + 8],
                                          bytes[startIndex + 9], bytes[startIndex + 10], bytes[startIndex + 11], bytes[startIndex + 12], bytes[startIndex + 13], bytes[startIndex + 14], bytes[startIndex + 15], bytes[startIndex + 16],
                                          bytes[startIndex + 17], bytes[startIndex + 18], bytes[startIndex + 19], bytes[startIndex + 20] };
            string iccid = "";
            // ASCIIEncoding replaces any byte above 0x7F with '?'. NUL padding is kept in the
            // resulting string, unlike the device name later, which is stripped of NULs.
            char[] c = asciiEncoding.GetChars(bytesICCID);

            for (int i = 0; i < c.Length; i++)
            {
                iccid += c[i].ToString();
            }

            serialPortData.ICCID = iccid;

            //卡片版本
            int cardVersion = Number16To10(new byte[] { bytes[startIndex + 20], bytes[startIndex + 21] });
            // A three-digit raw version gets a dot after each digit. Bytes 0x01,0x60 give 352;
            // Insert(1) makes "3.52" and Insert(3) makes "3.5.2". Any other digit count, such as
            // 99 or 1000, is shown as "1.0.0".
            serialPortData.CardVersion = cardVersion.ToString().Length == 3 ? cardVersion.ToString().Insert(1, ".").Insert(3, ".") : "1.0.0";
            // Stored before the model check below, which can append a suffix to this config value
            // only; the snapshot keeps the plain version string.
            App.config.CardVersion = serialPortData.CardVersion;

            //切割器保护镜温度
            int qg = Number16To10(new byte[] { bytes[startIndex + 22], bytes[startIndex + 23] });
            // Raw values of 3000 or more are zeroed; others are divided by 10, so bytes 0x00,0xFA
            // (250) become 25.0 and 3100 becomes 0. The same clamp-then-divide pattern applies to
            // each temperature below.
            if (qg >= 3000)
            {
                qg = 0;
            }
            serialPortData.QieGeBaohuTemperature
                = Convert.ToSingle(decimal.Round(qg) / 10);

            //准直保护镜温度
            int cf = Number16To10(new byte[] { bytes[startIndex + 24], bytes[startIndex + 25] });
            if (cf >= 3000)
            {
                cf = 0;
            }
            serialPortData.ZhunZhiBaohuTemperature = Convert.ToSingle(decimal.Round(cf) / 10);

            //加工头保护谴温度
            int jj = Number16To10(new byte[] { bytes[startIndex + 26], bytes[startIndex + 27] });
            if (jj >= 3000)
            {
                jj = 0;
            }
            serialPortData.JuJiaoBaohuTemperature = Convert.ToSingle(decimal.Round(jj) / 10);

            //加工头温度
            int jw = Number16To10(new byte[] { bytes[startIndex + 28], bytes[startIndex + 29] });
            if (jw >= 3000)
            {
                jw = 0;
            }
            serialPortData.JuJiaoTemperature = Convert.ToSingle(decimal.Round(jw) / 10);
            //主板板卡类型
            byte[] stztyb = new byte[2];
            stztyb[0] = bytes[startIndex + 30];
            stztyb[1] = bytes[startIndex + 31];
            // Offsets 30 and 31 are read three ways: together as one big-endian word, and each
            // byte alone. Bytes 0x02,0x01 give DeviceZongClassID 513, DeviceBoardClassID 2 and
            // DeviceClassID 1.
            App.config.DeviceZongClassID = Number16To10(stztyb);
            //主板板卡类型
            byte[] stzblx = new byte[1];
            stzblx[0] = bytes[startIndex + 30];
            App.config.DeviceBoardClassID = Number16To10(stzblx);
            //板卡类型
            byte[] stbklx = new byte[1];
            stbklx[0] = bytes[startIndex + 31];
            App.config.DeviceClassID = Number16To10(stbklx);
            // Compares the raw integer, not the formatted string. A four-digit version displayed
            // as "1.0.0" therefore still passes the 350 test when the low board byte is not 1.
            if (App.config.DeviceClassID != 1 && cardVersion >= 350)
            {
                App.config.CardVersion = serialPortData.CardVersion + ",型号错误";
            }
            //标尺值
            var scbc = Convert.ToSingle(ConvertNetworkByte(new[] { bytes[startIndex + 60], bytes[startIndex + 61], bytes[startIndex + 62], bytes[startIndex + 63] }));

            // The ruler value is a float at offsets 60–63. ConvertNetworkByte formats it with at
            // most four decimals, Convert.ToSingle parses that text back, and this rounds to two
            // decimals. Example: 12.34567 becomes "12.3457", then 12.35.
            double res = Math.Round(scbc, 2);
            serialPortData.RulerValue = Convert.ToSingle(res);

            //切割气体温度
            int ccqt = Number16To10(new byte[] { bytes[startIndex + 32], bytes[startIndex + 33] });
            if (ccqt >= 3000)
            {
                ccqt = 0;
            }
            serialPortData.ChuanGanQiTemperature = Convert.ToSingle(decimal.Round(ccqt) / 10);

            //割嘴保护气体温度
            int gzqt = Number16To10(new byte[] { bytes[startIndex + 34], bytes[startIndex + 35] });
            if (gzqt >= 3000)
            {
                gzqt = 0;
            }
            serialPortData.QieGeQiTiTemperature = Convert.ToSingle(decimal.Round(gzqt) / 10);

            //电阻A
            int dzA = Number16To10(new byte[] { bytes[startIndex + 36], bytes[startIndex + 37] });
            // The two resistance readings are only divided by 10; unlike the temperatures, they
            // have no 3000 clamp.
            serialPortData.GuangMin_DianZuA = Convert.ToSingle(decimal.Round(dzA) / 10);

            //电阻B
            int dzB = Number16To10(new byte[] { bytes[startIndex + 38], bytes[startIndex + 39] });
            serialPortData.GuangMin_DianZuB = Convert.ToSingle(decimal.Round(dzB) / 10);

            //内部气压
            int nbgY = Number16To10(new byte[] { bytes[startIndex + 40], bytes[startIndex + 41] });
            // Subtracts 1013, clamps a negative result to 0, then divides by 1000. Raw 1513 gives
            // 0.5, and raw 900 gives 0 instead of a negative value.
            serialPortData.Internal_AirPressureValue =Convert.ToSingle( (decimal.Round(nbgY) - 1013 < 0 ? 0 : decimal.Round(nbgY) - 1013) / 1000);
            //漏气气压
            int lqgY = Number16To10(new byte[] { bytes[startIndex + 42], bytes[startIndex + 43] });
            // Same formula as the internal pressure: raw 1013 gives exactly 0 and raw 2013 gives
            // 1.
            serialPortData.AirLeak = Convert.ToSingle((decimal.Round(lqgY) - 1013 < 0 ? 0 : decimal.Round(lqgY) - 1013) / 1000);

            //报警标志位
            int isLouQi = Number16To10(new byte[] { bytes[startIndex + 44], bytes[startIndex + 45] });
            // Offsets 44–45 are a bit field. Here only bits 0x01, 0x02, 0x04 and 0x80 drive the
            // live flags, and any nonzero masked value converts to true.
            serialPortData.IsAirLeak = Convert.ToBoolean(isLouQi & 0x01);
            serialPortData.IsAirPressurek = Convert.ToBoolean(isLouQi & 0x02);
            serialPortData.IsDrawerOpen = Convert.ToBoolean(isLouQi & 0x04);
            serialPortData.IsCollision = Convert.ToBoolean(isLouQi & 0x80);

            // On this path the ten low bits, 0x01 through 0x0200, are also copied into the *First
            // fields. Bits 0x08–0x40 reach the snapshot only through this block.
            if (IsFirstRun)
            {
                serialPortData.IsAirLeakFirst = Convert.ToBoolean(isLouQi & 0x01);
                serialPortData.IsAirPressurekFirst = Convert.ToBoolean(isLouQi & 0x02);
                serialPortData.IsDrawerOpenFirst = Convert.ToBoolean(isLouQi & 0x04);
                serialPortData.IsQieGeFirst = Convert.ToBoolean(isLouQi & 0x08);
                serialPortData.IsZhunZhiFirst = Convert.ToBoolean(isLouQi & 0x10);
                serialPortData.IsJuJiaoFirst = Convert.ToBoolean(isLouQi & 0x20);
                serialPortData.IsJuJiaoNoProtectFirst = Convert.ToBoolean(isLouQi & 0x40);
                serialPortData.IsCollisionFirst = Convert.ToBoolean(isLouQi & 0x80);
                serialPortData.IsGuangMinAAlarmIntFirst = Convert.ToBoolean(isLouQi & 0x0100);
                serialPortData.IsGuangMinBAlarmIntFirst = Convert.ToBoolean(isLouQi & 0x0200);
            }


            //报警条线数据
            App.IsBaoJing = Number16To10(new[] { bytes[startIndex + 64], bytes[startIndex + 65] });

            //割嘴保护镜超过最大值报警状态
            var cguozgzFlag = new byte[2];
            cguozgzFlag[0] = bytes[startIndex + 46];
            cguozgzFlag[1] = bytes[startIndex + 47];
            // The word is cast straight to TemperatureAlarmStatus. A C# enum cast does not
            // validate, so a value with no named member is stored as a bare number rather than
            // rejected. The same holds for the six statuses that follow.
            serialPortData.IsQieGeProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cguozgzFlag));
            
            //准直保护镜超过最大值报警状态
            var cguogfzFlag = new byte[2];
            cguogfzFlag[0] = bytes[startIndex + 48];
            cguogfzFlag[1] = bytes[startIndex + 49];
            serialPortData.IsZhunZhiProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cguogfzFlag));
            
            //加工头保护镜超过最大值报警状态
            var cxjmczFlag = new byte[2];
            cxjmczFlag[0] = bytes[startIndex + 50];
            cxjmczFlag[1] = bytes[startIndex + 51];
            serialPortData.IsJuJiaoProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cxjmczFlag));

            //加工头超过最大值报警状态
            var cxkjgFlag = new byte[2];
            cxkjgFlag[0] = bytes[startIndex + 52];
            cxkjgFlag[1] = bytes[startIndex + 53];
            serialPortData.IsJuJiaoAlarm = (TemperatureAlarmStatus)(Number16To10(cxkjgFlag));

            //光敏A超过最大值报警状态
            var cchgFlag = new byte[2];
            cchgFlag[0] = bytes[startIndex + 54];
            cchgFlag[1] = bytes[startIndex + 55];
            serialPortData.IsGuangMinAAlarm = (TemperatureAlarmStatus)(Number16To10(cchgFlag));

            //光敏B超过最大值报警状态
            var cqzxflFlag = new byte[2];
            cqzxflFlag[0] = bytes[startIndex + 56];
            cqzxflFlag[1] = bytes[startIndex + 57];
            serialPortData.IsGuangMinBAlarm = (TemperatureAlarmStatus)(Number16To10(cqzxflFlag));

            //切割气体超过最大值报警状态
            var cwzFlag = new byte[2];
            cwzFlag[0] = bytes[startIndex + 58];
            cwzFlag[1] = bytes[startIndex + 59];
            serialPortData.IsChuanGanQiAlarm = (TemperatureAlarmStatus)(Number16To10(cwzFlag));

            // Reset before reading the new values. If the buffer ends before offset 79 and the
            // indexing below throws, the four fields hold -1, -1, 0, 0 instead of the previous
            // frame's values.
            ShangLunFaSongShengJiBao = -1;
            ShangLunShengJiBaoShengJiChengGong = -1;
            ShangLunShengJiBaoJiaoYanMa = 0;
            ShangLunShengJiBaoJiaoYanMa2 = 0;
            //升级包状态
            ShangLunFaSongShengJiBao = Number16To10(new[] { bytes[startIndex + 72], bytes[startIndex + 73] });
            // Offsets 74–79 fill the success flag and both check codes the same way offsets 72–73
            // fill the package number: one big-endian word each.
            ShangLunShengJiBaoShengJiChengGong = Number16To10(new[] { bytes[startIndex + 74], bytes[startIndex + 75] });
            ShangLunShengJiBaoJiaoYanMa = Number16To10(new[] { bytes[startIndex + 76], bytes[startIndex + 77] });
            ShangLunShengJiBaoJiaoYanMa2 = Number16To10(new[] { bytes[startIndex + 78], bytes[startIndex + 79] });


            //切割器保护镜报警门限值-报警值设置查询
            var cgzwzFlag = new byte[2];
            cgzwzFlag[0] = bytes[startIndex + 80];
            cgzwzFlag[1] = bytes[startIndex + 81];
            // Alarm thresholds at offsets 80–93 and warning values at 94–107 go into App.config as
            // raw integers. They do not get the clamp or divide-by-10 applied to live
            // temperatures.
            App.config.QieGeProtectiveTemp_BaoJing = (Number16To10(cgzwzFlag));

            //准直保护镜报警门限值-报警值设置查询
            var hjwdFlag = new byte[2];
            hjwdFlag[0] = bytes[startIndex + 82];
            hjwdFlag[1] = bytes[startIndex + 83];
            App.config.ZhunZhiProtectiveTemp_BaoJing = (Number16To10(hjwdFlag));

            //切割器头部温度报警门限值-报警值设置查询
            var cxjWzFlag = new byte[2];
            cxjWzFlag[0] = bytes[startIndex + 84];
            cxjWzFlag[1] = bytes[startIndex + 85];
            App.config.JuJiaoProtectiveTemp_BaoJing = (Number16To10(cxjWzFlag));

            //环境温度报警门限值-报警值设置查询
            var hjwz1Flag = new byte[2];
            hjwz1Flag[0] = bytes[startIndex + 86];
            hjwz1Flag[1] = bytes[startIndex + 87];
            App.config.JuJiaoTemp_BaoJing = Number16To10(hjwz1Flag);

            //警戒上限值报警值设置
            var jjsx1Flag = new byte[2];
            jjsx1Flag[0] = bytes[startIndex + 88];
            jjsx1Flag[1] = bytes[startIndex + 89];
            App.config.GuangMinAChaoFuDu_BaoJing = Number16To10(jjsx1Flag);

            //警戒下限值报警值设置
            var jjxx1Flag = new byte[2];
            jjxx1Flag[0] = bytes[startIndex + 90];
            jjxx1Flag[1] = bytes[startIndex + 91];
            App.config.GuangMinBChaoFuDu_BaoJing = Number16To10(jjxx1Flag);


            //穿孔气体温度报警值设置
            var cwz1Flag = new byte[2];
            cwz1Flag[0] = bytes[startIndex + 92];
            cwz1Flag[1] = bytes[startIndex + 93];
            App.config.ChuanGanQi_Temp_BaoJing = Number16To10(cwz1Flag);

            //切割保护镜报警预警设置
            var ccgYj1Flag = new byte[2];
            ccgYj1Flag[0] = bytes[startIndex + 94];
            ccgYj1Flag[1] = bytes[startIndex + 95];
            App.config.QieGeProtectiveTemp_YuJing = Number16To10(ccgYj1Flag);

            //准直保护镜预警设置
            var ccgYj2Flag = new byte[2];
            ccgYj2Flag[0] = bytes[startIndex + 96];
            ccgYj2Flag[1] = bytes[startIndex + 97];
            App.config.ZhunZhiProtectiveTemp_YuJing = Number16To10(ccgYj2Flag);


            //切割器头部温度预警设置
            var cxjYjFlag = new byte[2];
            cxjYjFlag[0] = bytes[startIndex + 98];
            cxjYjFlag[1] = bytes[startIndex + 99];
            App.config.JuJiaoProtectiveTemp_YuJing = Number16To10(cxjYjFlag);

            //环境温度预警设置
            var hjwdYjFlag = new byte[2];
            hjwdYjFlag[0] = bytes[startIndex + 100];
            hjwdYjFlag[1] = bytes[startIndex + 101];
            App.config.JuJiaoTemp_YuJing = Number16To10(hjwdYjFlag);

            //内部气压上限值预警
            var nbqySx1Flag = new byte[2];
            nbqySx1Flag[0] = bytes[startIndex + 102];
            nbqySx1Flag[1] = bytes[startIndex + 103];
            App.config.GuangMinAChaoFuDu_YuJing = Number16To10(nbqySx1Flag);

            //内部气压下限值预警
            var nbqyXx1Flag = new byte[2];
            nbqyXx1Flag[0] = bytes[startIndex + 104];
            nbqyXx1Flag[1] = bytes[startIndex + 105];
            App.config.GuangMinBChaoFuDu_YuJing = Number16To10(nbqyXx1Flag);

            //切割气体温度预警值设置
            var cwz2Flag = new byte[2];
            cwz2Flag[0] = bytes[startIndex + 106];
            cwz2Flag[1] = bytes[startIndex + 107];
            App.config.ChuanGanQi_Temp_YuJing = Number16To10(cwz2Flag);


            //清楚割嘴保护状态
            var qcgzbhFlag = new byte[2];
            qcgzbhFlag[0] = bytes[startIndex + 156];
            qcgzbhFlag[1] = bytes[startIndex + 157];
            // Offsets 156–175 are clear flags. Convert.ToBoolean on the integer makes any nonzero
            // word true, so 0x00,0x02 counts the same as 0x00,0x01.
            App.config.ClearQieGeBaoHuJingBaoJing = Convert.ToBoolean(Number16To10(qcgzbhFlag));


            //清楚准直保护状态
            var qczzbhFlag = new byte[2];
            qczzbhFlag[0] = bytes[startIndex + 158];
            qczzbhFlag[1] = bytes[startIndex + 159];
            App.config.ClearZhunZhiBaoHuJingBaoJing = Convert.ToBoolean(Number16To10(qczzbhFlag));

            //清楚聚焦保护状态
            var qcjjbhFlag = new byte[2];
            qcjjbhFlag[0] = bytes[startIndex + 160];
            qcjjbhFlag[1] = bytes[startIndex + 161];
            App.config.ClearJuJiaoBaoHuJingBaoJing = Convert.ToBoolean(Number16To10(qcjjbhFlag));

            //清楚聚焦报警状态
            var qcjjbjFlag = new byte[2];
            qcjjbjFlag[0] = bytes[startIndex + 162];
            qcjjbjFlag[1] = bytes[startIndex + 163];
            App.config.ClearJuJiaoBaoJing = Convert.ToBoolean(Number16To10(qcjjbjFlag));

            //清楚光敏A报警状态
            var qcchgzFlag = new byte[2];
            qcchgzFlag[0] = bytes[startIndex + 164];
            qcchgzFlag[1] = bytes[startIndex + 165];
            App.config.ClearGuangMinABaoJing = Convert.ToBoolean(Number16To10(qcchgzFlag));

            //清楚光敏B报警状态
            var qchgxFlag = new byte[2];
            qchgxFlag[0] = bytes[startIndex + 166];
            qchgxFlag[1] = bytes[startIndex + 167];
            App.config.ClearGuangMinBBaoJing = (Convert.ToBoolean(Number16To10(qchgxFlag)));

            //清楚喷嘴报警状态
            var qcpzFlag = new byte[2];
            qcpzFlag[0] = bytes[startIndex + 168];
            qcpzFlag[1] = bytes[startIndex + 169];
            App.config.ClearPenZuiBaoJing = Convert.ToBoolean(Number16To10(qcpzFlag));

            //清楚漏气报警状态
            var qcylFlag = new byte[2];
            qcylFlag[0] = bytes[startIndex + 170];
            qcylFlag[1] = bytes[startIndex + 171];
            App.config.ClearLouQi = Convert.ToBoolean(Number16To10(qcylFlag));

            //清楚抽屉开状态
            var qcckFlag = new byte[2];
            qcckFlag[0] = bytes[startIndex + 172];
            qcckFlag[1] = bytes[startIndex + 173];
            App.config.ClearChouTi = (Convert.ToBoolean(Number16To10(qcckFlag)));

            //清楚碰撞报警状态
            var qcpzbjFlag = new byte[2];
            qcpzbjFlag[0] = bytes[startIndex + 174];
            qcpzbjFlag[1] = bytes[startIndex + 175];
            App.config.ClearPengZhuangBaoJing = Convert.ToBoolean(Number16To10(qcpzbjFlag));

            //升级成功状态
            var sjcgFlag = new byte[2];
            sjcgFlag[0] = bytes[startIndex + 178];
            sjcgFlag[1] = bytes[startIndex + 179];
            // Offsets 178–179 are the highest offsets this method reads, and they set its minimum
            // buffer length.
            App.config.ShiFouShengJi_ChengGong = Number16To10(sjcgFlag);

            //进气气压门线
            var jqq1Flag = Number16To10(new[] { bytes[startIndex + 110], bytes[startIndex + 111] });
            // The threshold at offsets 110–111 is stored raw, without the 1013 offset and
            // divide-by-1000 used for the live pressure readings.
            App.config.JinQiQiYaMenXian = jqq1Flag;
            //电子池 - 叫零
            var dzcFlag = new byte[2];
            dzcFlag[0] = bytes[startIndex + 112];
            dzcFlag[1] = bytes[startIndex + 113];
            // This word goes to the snapshot rather than App.config, so it reaches other code only
            // through the event.
            serialPortData.DianZiChi_JiaoLing = (Number16To10(dzcFlag));

            //杂讯污染状态上限保护电压
            var bjsxFlag = new byte[2];
            bjsxFlag[0] = bytes[startIndex + 114];
            bjsxFlag[1] = bytes[startIndex + 115];
            App.config.TemperatureUpperProtectionForStrayPollution = (Number16To10(bjsxFlag));


            //杂讯污染状态下限保护电压
            var bjxxFlag = new byte[2];
            bjxxFlag[0] = bytes[startIndex + 116];
            bjxxFlag[1] = bytes[startIndex + 117];
            App.config.TemperatureDownProtectionForStrayPollution = (Number16To10(bjxxFlag));

            //污染系数状态值
            var jzffFlag = new byte[2];
            jzffFlag[0] = bytes[startIndex + 154];
            jzffFlag[1] = bytes[startIndex + 155];
            // Offsets 154–155 lie just past the name block; reading them here does not affect any
            // value because each field has its own fixed offset.
            App.config.Basic_value_of_pollution_coefficient = (Number16To10(jzffFlag));

            //手动复位清除
            var sdfwqzwzFlag = new byte[2];
            sdfwqzwzFlag[0] = bytes[startIndex + 118];
            sdfwqzwzFlag[1] = bytes[startIndex + 119];
            // Like the value at 112–113, this word is published only on the snapshot.
            serialPortData.ShouDong_FuWeiQingChu = (Number16To10(sdfwqzwzFlag));


            //割嘴保护镜热补偿系数
            var cgzhToNumber = new byte[2];
            cgzhToNumber[0] = bytes[startIndex + 120];
            cgzhToNumber[1] = bytes[startIndex + 121];
            // The six coefficients at offsets 120–131 are stored as raw integers with no scaling.
            App.config.TemperatureCoefficientCuttingProtectiveMirror = (Number16To10(cgzhToNumber));



            //准直保护镜热补偿系数
            var zzhToNumber = new byte[2];
            zzhToNumber[0] = bytes[startIndex + 122];
            zzhToNumber[1] = bytes[startIndex + 123];
            App.config.TemperatureCoefficientCollimatorProtectiveMirror = (Number16To10(zzhToNumber));

            //聚焦保护镜热补偿系数
            var jjhToNumber = new byte[2];
            jjhToNumber[0] = bytes[startIndex + 124];
            jjhToNumber[1] = bytes[startIndex + 125];
            App.config.TemperatureCoefficientFocusingProtectiveMirror = (Number16To10(jjhToNumber));

            //聚焦镜热补偿系数
            var cwTohot = new byte[2];
            cwTohot[0] = bytes[startIndex + 126];
            cwTohot[1] = bytes[startIndex + 127];
            App.config.TemperatureCoefficientFocusingMirror = (Number16To10(cwTohot));

            //传感器镜片热补偿系数
            var ccgTohot = new byte[2];
            ccgTohot[0] = bytes[startIndex + 128];
            ccgTohot[1] = bytes[startIndex + 129];
            App.config.TemperatureCoefficientSensorMirror = (Number16To10(ccgTohot));

            //切割气体热补偿系数
            var cqtTohot = new byte[2];
            cqtTohot[0] = bytes[startIndex + 130];
            cqtTohot[1] = bytes[startIndex + 131];
            App.config.TemperatureCoefficientCuttingAir = (Number16To10(cqtTohot));


            //切割漏气报警门限值
            var cgzhTomxz = new byte[2];
            cgzhTomxz[0] = bytes[startIndex + 132];
            cgzhTomxz[1] = bytes[startIndex + 133];
            App.config.LouQiBaoJing_MenXian = (Number16To10(cgzhTomxz));


            //漏气报警预设持续时间
            var cgzhTobjyKc = new byte[2];
            cgzhTobjyKc[0] = bytes[startIndex + 134];
            cgzhTobjyKc[1] = bytes[startIndex + 135];
            // Threshold and duration at offsets 132–135 are kept raw; no unit conversion is
            // applied here.
            App.config.LouQiBaoJingYanShi = (Number16To10(cgzhTobjyKc));

            // The device name is the 18 bytes at offsets 136–153, decoded one ASCII character per
            // byte like the ICCID.
            ASCIIEncoding asciiEncoding2 = new ASCIIEncoding();
            var bytesBlueName = new[]{
                                            bytes[startIndex + 136],bytes[startIndex + 137], bytes[startIndex + 138],bytes[startIndex + 139],bytes[startIndex + 140],bytes[startIndex + 141],bytes[startIndex + 142],bytes[startIndex + 143],bytes[startIndex + 144],
                                            bytes[startIndex + 145],bytes[startIndex + 146],bytes[startIndex + 147], bytes[startIndex + 148],bytes[startIndex + 149],bytes[startIndex + 150],bytes[startIndex + 151],bytes[startIndex + 152],bytes[startIndex + 153]
                                        };
            string btName = "";
            char[] c2 = asciiEncoding2.GetChars(bytesBlueName);

            for (int i = 0; i < c2.Length; i++)
            {
                btName += c2[i].ToString();
            }

            // The snapshot receives the name with padding and control characters intact; only the
            // config and persisted copies are cleaned.
            serialPortData.ProductAndBluetooth = btName;
            // Strips U+0015, commas and NUL padding, so "ABC\0\0" becomes "ABC". Removing commas
            // matters because the alias table separates names with commas; a comma left in would
            // split one name into two aliases.
            btName = btName.Replace("\u0015", "").Replace(",", "").Replace("\0", "");
            // App.config and user config both get the cleaned name. The alias table is then
            // updated using the name saved at connect time, or "" if none was saved.
            App.config.BluetoothName = btName;
            //修改后的蓝牙名
            SaveReadUserConfig.SaveUserConfig("NewBluetoothName", btName);

            //保存蓝牙名称对应关系
            SaveAllBluetoothNameInfo(SaveReadUserConfig.ReadUserConfig("WhenConnectedBluetoothName", "")
                                                , btName);

            //获取上次升级成功序号
            var sjcgxhFlag = new byte[2];
            sjcgxhFlag[0] = bytes[startIndex + 176];
            sjcgxhFlag[1] = bytes[startIndex + 177];
            // Offsets 176–177 hold the previous successful upgrade sequence number, stored raw.
            App.config.ShangCiShengJiChengGongXuHao = Number16To10(sjcgxhFlag);

            // Raised only after every field and config value has been written, so handlers reading
            // App.config see this frame's values.
            BluetoothEvent.OnMsgEventBlueReceiveData(serialPortData);
            // Set on the full-frame path only; parsingNotfy does not set it.
            IsFirstReadOver = true;

            LastGetDataDateTime = DateTime.Now;
        }



        /// <summary>
        /// Decodes the periodic status frame: live readings and upgrade words at offsets 20–79, so
        /// it needs startIndex + 80 bytes. While BluetoothGATTCallBack.boolUpdateFile is true, it
        /// refreshes only the upgrade fields and timestamps, and no event is raised.
        /// </summary>
        public static void parsingNotfy(byte[] bytes, int startIndex)
        {
            if (BluetoothGATTCallBack.boolUpdateFile)
            {
                parsingNotfyUpdateStatus(bytes, startIndex);
                return;
            }
            SeialPortData serialPortData = new SeialPortData();

            //卡片版本
            int cardVersion = Number16To10(new byte[] { bytes[startIndex + 20], bytes[startIndex + 21] });
            // Same formatting as the full frame: 352 becomes "3.5.2", and any other digit count
            // becomes "1.0.0".
            serialPortData.CardVersion = cardVersion.ToString().Length == 3 ? cardVersion.ToString().Insert(1, ".").Insert(3, ".") : "1.0.0";
            App.config.CardVersion = serialPortData.CardVersion;

            //切割器保护镜温度
            int qg = Number16To10(new byte[] { bytes[startIndex + 22], bytes[startIndex + 23] });
            // Same clamp as the full frame: raw 3000 or more becomes 0 before dividing by 10.
            if (qg >= 3000)
            {
                qg = 0;
            }
            serialPortData.QieGeBaohuTemperature
                = Convert.ToSingle(decimal.Round(qg) / 10);

            //准直保护镜温度
            int cf = Number16To10(new byte[] { bytes[startIndex + 24], bytes[startIndex + 25] });
            if (cf >= 3000)
            {
                cf = 0;
            }
            serialPortData.ZhunZhiBaohuTemperature = Convert.ToSingle(decimal.Round(cf) / 10);

            //加工头保护谴温度
            int jj = Number16To10(new byte[] { bytes[startIndex + 26], bytes[startIndex + 27] });
            if (jj >= 3000)
            {
                jj = 0;
            }
            serialPortData.JuJiaoBaohuTemperature = Convert.ToSingle(decimal.Round(jj) / 10);

            //加工头温度
            int jw = Number16To10(new byte[] { bytes[startIndex + 28], bytes[startIndex + 29] });
            if (jw >= 3000)
            {
                jw = 0;
            }
            serialPortData.JuJiaoTemperature = Convert.ToSingle(decimal.Round(jw) / 10);

            //主板板卡类型
            byte[] stztyb = new byte[2];
            stztyb[0] = bytes[startIndex + 30];
            stztyb[1] = bytes[startIndex + 31];
            App.config.DeviceZongClassID = Number16To10(stztyb);
            //板卡类型
            byte[] stzblx = new byte[1];
            stzblx[0] = bytes[startIndex + 30];
            App.config.DeviceBoardClassID = Number16To10(stzblx);
            //板卡类型
            byte[] stbklx = new byte[1];
            stbklx[0] = bytes[startIndex + 31];
            App.config.DeviceClassID = Number16To10(stbklx);
            if (App.config.DeviceClassID != 1 && cardVersion >= 350)
            {
                App.config.CardVersion = serialPortData.CardVersion + ",型号错误";
            }

            //标尺值
            var scbc = Convert.ToSingle(ConvertNetworkByte(new[] { bytes[startIndex + 60], bytes[startIndex + 61], bytes[startIndex + 62], bytes[startIndex + 63] }));

            double res = Math.Round(scbc, 2);
            // Rounds twice, first to four decimals in ConvertNetworkByte and then to two here, so
            // 1.23456 gives "1.2346" and then 1.23.
            serialPortData.RulerValue = Convert.ToSingle(res);

            //切割气体温度
            int ccqt = Number16To10(new byte[] { bytes[startIndex + 32], bytes[startIndex + 33] });
            if (ccqt >= 3000)
            {
                ccqt = 0;
            }
            serialPortData.ChuanGanQiTemperature = Convert.ToSingle(decimal.Round(ccqt) / 10);

            //割嘴保护气体温度
            int gzqt = Number16To10(new byte[] { bytes[startIndex + 34], bytes[startIndex + 35] });
            if (gzqt >= 3000)
            {
                gzqt = 0;
            }
            serialPortData.QieGeQiTiTemperature = Convert.ToSingle(decimal.Round(gzqt) / 10);

            //电阻A
            int dzA = Number16To10(new byte[] { bytes[startIndex + 36], bytes[startIndex + 37] });
            serialPortData.GuangMin_DianZuA = Convert.ToSingle(decimal.Round(dzA) / 10);

            //电阻B
            int dzB = Number16To10(new byte[] { bytes[startIndex + 38], bytes[startIndex + 39] });
            serialPortData.GuangMin_DianZuB = Convert.ToSingle(decimal.Round(dzB) / 10);

            //内部气压
            int nbgY = Number16To10(new byte[] { bytes[startIndex + 40], bytes[startIndex + 41] });
            // Raw 1113 gives (1113 − 1013) / 1000 = 0.1; anything at or below 1013 gives 0.
            serialPortData.Internal_AirPressureValue = Convert.ToSingle((decimal.Round(nbgY) - 1013 < 0 ? 0 : decimal.Round(nbgY) - 1013) / 1000);

            //漏气气压
            int lqgY = Number16To10(new byte[] { bytes[startIndex + 42], bytes[startIndex + 43] });
            serialPortData.AirLeak = Convert.ToSingle((decimal.Round(lqgY) - 1013 < 0 ? 0 : decimal.Round(lqgY) - 1013) / 1000);

            //报警标志位
            int isLouQi = Number16To10(new byte[] { bytes[startIndex + 44], bytes[startIndex + 45] });
            serialPortData.IsAirLeak = Convert.ToBoolean(isLouQi & 0x01);
            serialPortData.IsAirPressurek = Convert.ToBoolean(isLouQi & 0x02);
            serialPortData.IsDrawerOpen = Convert.ToBoolean(isLouQi & 0x04);
            serialPortData.IsCollision = Convert.ToBoolean(isLouQi & 0x80);
            // Unlike parsingNotfy_All, this path publishes bits 0x0100 and 0x0200 as
            // IsGuangMinAAlarmInt and IsGuangMinBAlarmInt, and bit 0x0400 as Is4GNetwork. It never
            // fills the *First fields.
            serialPortData.IsGuangMinAAlarmInt = Convert.ToBoolean(isLouQi & 0x0100);
            serialPortData.IsGuangMinBAlarmInt = Convert.ToBoolean(isLouQi & 0x0200);
            serialPortData.Is4GNetwork = Convert.ToBoolean(isLouQi & 0x0400);
            //报警条线数据
            App.IsBaoJing = Number16To10(new[] { bytes[startIndex + 64], bytes[startIndex + 65] });

            //割嘴保护镜超过最大值报警状态
            var cguozgzFlag = new byte[2];
            cguozgzFlag[0] = bytes[startIndex + 46];
            cguozgzFlag[1] = bytes[startIndex + 47];
            // Cast without validation, as in the full frame, so unnamed values pass through as
            // numbers.
            serialPortData.IsQieGeProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cguozgzFlag));
            //准直保护镜超过最大值报警状态
            var cguogfzFlag = new byte[2];
            cguogfzFlag[0] = bytes[startIndex + 48];
            cguogfzFlag[1] = bytes[startIndex + 49];
            serialPortData.IsZhunZhiProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cguogfzFlag));
            //加工头保护镜超过最大值报警状态
            var cxjmczFlag = new byte[2];
            cxjmczFlag[0] = bytes[startIndex + 50];
            cxjmczFlag[1] = bytes[startIndex + 51];
            serialPortData.IsJuJiaoProtectiveAlarm = (TemperatureAlarmStatus)(Number16To10(cxjmczFlag));

            //加工头超过最大值报警状态
            var cxkjgFlag = new byte[2];
            cxkjgFlag[0] = bytes[startIndex + 52];
            cxkjgFlag[1] = bytes[startIndex + 53];
            serialPortData.IsJuJiaoAlarm = (TemperatureAlarmStatus)(Number16To10(cxkjgFlag));

            //光敏A超过最大值报警状态
            var cchgFlag = new byte[2];
            cchgFlag[0] = bytes[startIndex + 54];
            cchgFlag[1] = bytes[startIndex + 55];
            serialPortData.IsGuangMinAAlarm = (TemperatureAlarmStatus)(Number16To10(cchgFlag));

            //光敏B超过最大值报警状态
            var cqzxflFlag = new byte[2];
            cqzxflFlag[0] = bytes[startIndex + 56];
            cqzxflFlag[1] = bytes[startIndex + 57];
            serialPortData.IsGuangMinBAlarm = (TemperatureAlarmStatus)(Number16To10(cqzxflFlag));

            //切割气体超过最大值报警状态
            var cwzFlag = new byte[2];
            cwzFlag[0] = bytes[startIndex + 58];
            cwzFlag[1] = bytes[startIndex + 59];
            serialPortData.IsChuanGanQiAlarm = (TemperatureAlarmStatus)(Number16To10(cwzFlag));

            // Same reset as the full frame: a buffer shorter than startIndex + 80 leaves -1, -1,
            // 0, 0 rather than stale values.
            ShangLunFaSongShengJiBao = -1;
            ShangLunShengJiBaoShengJiChengGong = -1;
            ShangLunShengJiBaoJiaoYanMa = 0;
            ShangLunShengJiBaoJiaoYanMa2 = 0;
            //升级包状态
            ShangLunFaSongShengJiBao = Number16To10(new[] { bytes[startIndex + 72], bytes[startIndex + 73] });
            ShangLunShengJiBaoShengJiChengGong = Number16To10(new[] { bytes[startIndex + 74], bytes[startIndex + 75] });
            ShangLunShengJiBaoJiaoYanMa = Number16To10(new[] { bytes[startIndex + 76], bytes[startIndex + 77] });
            ShangLunShengJiBaoJiaoYanMa2 = Number16To10(new[] { bytes[startIndex + 78], bytes[startIndex + 79] });



            // ICCID, thresholds and the device name are not decoded here. Those snapshot fields
            // keep whatever the SeialPortData constructor gives them.
            BluetoothEvent.OnMsgEventBlueReceiveData(serialPortData);

            //有数据 认为连上了
            IsConnection = true;
            // Any frame decoded this far sets IsConnection above. These two timestamps record
            // when: one as a DateTime and one as culture-formatted text.
            LastGetDataDateTime = DateTime.Now;
            strBlueDisconnectLastDateTime = DateTime.Now.ToString();
        }


        /// <summary>
        /// Refreshes only the four upgrade fields from offsets 72–79 and both timestamps. There is
        /// no reset, no snapshot and no event, and the buffer needs startIndex + 80 bytes.
        /// </summary>
        public static void parsingNotfyUpdateStatus(byte[] bytes, int startIndex)
        {
            //升级包状态
            ShangLunFaSongShengJiBao = Number16To10(new[] { bytes[startIndex + 72], bytes[startIndex + 73] });
            ShangLunShengJiBaoShengJiChengGong = Number16To10(new[] { bytes[startIndex + 74], bytes[startIndex + 75] });
            ShangLunShengJiBaoJiaoYanMa = Number16To10(new[] { bytes[startIndex + 76], bytes[startIndex + 77] });
            ShangLunShengJiBaoJiaoYanMa2 = Number16To10(new[] { bytes[startIndex + 78], bytes[startIndex + 79] });

            LastGetDataDateTime = DateTime.Now;
            strBlueDisconnectLastDateTime = DateTime.Now.ToString();
        }

        /// <summary>
        /// Reads an 18-byte name that starts at startIndex itself, not at offset 136. NULs, U+0015
        /// and commas are kept, unlike the cleaned name in parsingNotfy_All. The alias table, user
        /// config and timestamps are not updated.
        /// </summary>
        public static void parsingNotfyBuleName(byte[] bytes, int startIndex)
        {
            SeialPortData serialPortData = new SeialPortData();
            ASCIIEncoding asciiEncoding2 = new ASCIIEncoding();
            var bytesBlueName = new[]{
                                            bytes[startIndex], bytes[startIndex + 1], bytes[startIndex + 2],bytes[startIndex + 3],bytes[startIndex + 4],bytes[startIndex + 5],bytes[startIndex + 6], bytes[startIndex + 7],
                                            bytes[startIndex + 8], bytes[startIndex + 9],bytes[startIndex + 10],bytes[startIndex + 11],bytes[startIndex + 12],bytes[startIndex + 13],bytes[startIndex + 14], bytes[startIndex + 15],
                                            bytes[startIndex + 16],bytes[startIndex + 17]
                                        };

            string btName = "";
            char[] c = asciiEncoding2.GetChars(bytesBlueName);

            for (int i = 0; i < c.Length; i++)
            {
                btName += c[i].ToString();
            }

            serialPortData.ProductAndBluetooth = btName;
            // App.config gets the uncleaned name, so trailing NUL padding stays part of
            // BluetoothName.
            App.config.BluetoothName = btName;

        }
        private static int Byte2Int(byte[] b)
        {
            // Combines two bytes big-endian: {0x01, 0x2C} gives 0x012C = 300, the same result
            // Number16To10 gives for two bytes.
            return (b[0] & 0xff) << 8 | (b[1] & 0xff);
        }

        /// <summary>
        /// 16进制高位低位转10进制
        /// </summary>
        /// <param name="oldByte">高位低位数组</param>
        /// <returns></returns>
        public static int Number16To10(byte[] oldByte)
        {
            // Formats the bytes as hex text and parses it base 16, which reads them big-endian.
            // {0x01, 0x2C} becomes "01-2C", then "012C", then 300; a single byte {0xFA} gives 250.
            // With one or two bytes, the result is 0 to 65535.
            return Convert.ToInt32((BitConverter.ToString(oldByte).Replace("-", "")), 16);
        }

        public static string ConvertNetworkByte(byte[] oldByte)
        {
            // BitConverter.ToSingle reads in host byte order, so reversing first decodes a
            // big-endian float on a little-endian host. The result is text with at most four
            // decimals.
            return BitConverter.ToSingle(oldByte.Reverse().ToArray()).ToString("0.####");
        }

        public static string ConvertNetworkByteX(byte[] oldByte)
        {

            // Same decoding with at most two decimals; for example, 3.14159 becomes "3.14".
            return BitConverter.ToSingle(oldByte.Reverse().ToArray()).ToString("0.##");
        }


        public static byte[] ConvertByteNetwork(int oldint)
        {
            // GetBytes yields host order, and reversing gives big-endian on a little-endian host,
            // so 300 becomes {0x00, 0x00, 0x01, 0x2C}.
            var oldByte = BitConverter.GetBytes(oldint);
            return oldByte.Reverse().ToArray();
        }

        /// <summary>
        /// Maintains the alias table under user config key AllBluetoothNameInfo. Entries look like
        /// "alias,alias,:currentName;" and list every name a device has used plus its current one.
        /// An entry mentioning either argument, as alias or as current name, is rebuilt with the
        /// new name as current. If no entry matches, a new one is appended.
        /// </summary>
        public static void SaveAllBluetoothNameInfo(string strWhenConnectedBluetoothName, string str_BluetoothName)
        {
            string strAllBluetoothNameInfo = SaveReadUserConfig.ReadUserConfig("AllBluetoothNameInfo", "");
            // A stored value with no ';' counts as empty and is replaced outright by the else
            // branch.
            if (strAllBluetoothNameInfo.Length > 0 && strAllBluetoothNameInfo.IndexOf(";") > -1)
            {
                List<string> ls = strAllBluetoothNameInfo.Split(';').ToList();
                string strNewSaveBluetoothInfo = "";
                bool boolSaved = false;
                foreach (var item in ls)
                {
                    // Splitting on ';' leaves an empty item after the trailing separator; it is
                    // skipped here.
                    if (item.Length == 0) { continue; }
                    List<string> ls2 = item.Split(':').ToList();
                    // Items without exactly one ':' are not copied into strNewSaveBluetoothInfo,
                    // so they disappear when the rebuilt value is saved.
                    if (ls2.Count == 2)
                    {
                        List<string> listName = ls2[0].Split(',').ToList();
                        string strOldBluetoothName = ls2[1];
                        // Alias lists end with a comma, so listName has an empty last element. An
                        // empty strWhenConnectedBluetoothName therefore matches every entry
                        // written that way.
                        if (listName.Contains(strWhenConnectedBluetoothName)
                            || listName.Contains(str_BluetoothName)
                            || strOldBluetoothName == strWhenConnectedBluetoothName
                            || strOldBluetoothName == str_BluetoothName)
                        {
                            // Keeps the other aliases in order, drops empties and both arguments,
                            // then appends both arguments. Trace: stored "A,B,:B;" with (A, C)
                            // gives listName [A, B, ""], keeps "B,", and builds "B,A,C,:C;". Each
                            // matching entry is rebuilt this way, so several can end with the same
                            // current name.
                            string str_tmpBluetoothList = string.Concat(listName.Where(s => s.Length > 0 && s != strWhenConnectedBluetoothName && s != str_BluetoothName).Select(s => s + ","));
                            str_tmpBluetoothList += strWhenConnectedBluetoothName + ",";
                            str_tmpBluetoothList += str_BluetoothName + ",";
                            str_tmpBluetoothList += ":" + str_BluetoothName + ";";
                            boolSaved = true;
                            strNewSaveBluetoothInfo += str_tmpBluetoothList;
                        }
                        else
                        {
                            strNewSaveBluetoothInfo += ls2[0] + ":" + strOldBluetoothName + ";";
                        }
                    }
                }
                if (!boolSaved)
                {
                    // Equal names are written once: (A, A) appends "A,:A;" rather than "A,A,:A;".
                    if (strWhenConnectedBluetoothName == str_BluetoothName)
                    {
                        strNewSaveBluetoothInfo += strWhenConnectedBluetoothName + ",:" + str_BluetoothName + ";";
                    }
                    else
                    {
                        strNewSaveBluetoothInfo += strWhenConnectedBluetoothName + "," + str_BluetoothName + ",:" + str_BluetoothName + ";";
                    }

                }

                // The rebuilt string replaces the stored value entirely, so the rewrites and drops
                // above are saved together.
                SaveReadUserConfig.SaveUserConfig("AllBluetoothNameInfo", strNewSaveBluetoothInfo);
            }
            else
            {
                //没存过  
                if (strWhenConnectedBluetoothName == str_BluetoothName)
                {
                    // First save: (A, A) stores "A:A;", which still parses because listName is
                    // just [A].
                    SaveReadUserConfig.SaveUserConfig("AllBluetoothNameInfo", strWhenConnectedBluetoothName + ":" + str_BluetoothName + ";");
                }
                else
                {
                    // For different names, (A, C) stores "A,C,:C;", the same shape the rebuild
                    // step produces.
                    SaveReadUserConfig.SaveUserConfig("AllBluetoothNameInfo", strWhenConnectedBluetoothName + "," + str_BluetoothName + ",:" + str_BluetoothName + ";");
                }
            }
        }

        /// <summary>
        /// Returns the current name stored for a device seen under ScanDeviceName, or "" when
        /// nothing is stored or no entry lists it. The loop does not stop at a match, so the last
        /// matching entry wins. With "A,C,:C;", scanning A returns C.
        /// </summary>
        public static string CheckScanDeviceNameAndReturnNewBluetoothName(string ScanDeviceName)
        {
            string strAllBluetoothNameInfo = SaveReadUserConfig.ReadUserConfig("AllBluetoothNameInfo", "");
            string NewBluetoothName = "";
            if (strAllBluetoothNameInfo.Length > 0 && strAllBluetoothNameInfo.IndexOf(";") > -1)
            {
                List<string> ls = strAllBluetoothNameInfo.Split(';').ToList();


                foreach (var item in ls)
                {
                    if (item.Length == 0) { continue; }
                    List<string> ls2 = item.Split(':').ToList();
                    if (ls2.Count == 2)
                    {
                        List<string> listName = ls2[0].Split(',').ToList();
                        string strOldBluetoothName = ls2[1];
                        // Only the alias part left of ':' is compared, by exact case-sensitive
                        // match. An empty ScanDeviceName matches any alias list ending in a comma.
                        if (listName.Contains(ScanDeviceName))
                        {
                            NewBluetoothName = strOldBluetoothName;
                        }

                    }
                }

            }
            // The caller gets "" both when no entry matches and when the stored value has no ';'
            // at all.
            return NewBluetoothName;
        }
    }
}
