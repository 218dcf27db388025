/*
 * Builds outgoing command frames as byte arrays: each starts with the fixed byte 0x64, then a
 * function byte, a 16-bit index and a 16-bit length or value, each sent high byte first. The
 * fixed-size builders return 8 bytes, with a two-byte CRC from Crc16.crc16 over the first six. The
 * variable-size builders add a count byte and the caller's data before the CRC, so the frame is 9
 * plus the data's length. The class holds no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android_Bluetooth.Code.Common
{
    public class SendOrderUtils
    {
        /// <summary>
        /// The caller chooses the function byte; index and lenght keep only their low 16 bits, so
        /// 0x12345 is sent as 0x23, 0x45.
        /// </summary>
        public static byte[] readByte(byte function, int index, int lenght)
        {
            byte[] sendByteLis = new byte[8];
            // Example: index 0x0102 and lenght 3 give header bytes 0x64, function, 0x01, 0x02,
            // 0x00, 0x03.
            byte[] tempOrder = {
                                                (byte) 0X64,
                                                function,
                                                (byte)((index & 0xFF00) >> 8),
                                                (byte)(index & 0X00FF),
                                                (byte)((lenght & 0xFF00) >> 8),
                                                (byte)(lenght & 0X00FF)};
            // The CRC covers only these six header bytes, and it is computed before the copy so
            // the result fills the last two slots high byte first.
            int crc = Crc16.crc16(tempOrder);
            tempOrder.CopyTo(sendByteLis, 0);
            sendByteLis[6] = (byte)((crc & 0xFF00) >> 8);
            sendByteLis[7] = (byte)(crc & 0X00FF);
            return sendByteLis;
        }
        /// <summary>
        /// Same 8-byte layout as readByte, with the function byte fixed at 0x06 and the 16-bit data
        /// value in place of the length.
        /// </summary>
        public static byte[] writeByte(int index, int data)
        {
            byte[] sendByteLis = new byte[8];
            byte[] tempOrder = {
                                                (byte) 0X64,
                                                (byte) 0X06,
                                                (byte)((index & 0xFF00) >> 8),
                                                (byte)(index & 0X00FF),
                                                (byte)((data & 0xFF00) >> 8),
                                                (byte)(data & 0X00FF)};
            int crc = Crc16.crc16(tempOrder);
            tempOrder.CopyTo(sendByteLis, 0);
            sendByteLis[6] = (byte)((crc & 0xFF00) >> 8);
            sendByteLis[7] = (byte)(crc & 0X00FF);
            return sendByteLis;
        }
        /// <summary>
        /// Identical to the two-argument writeByte except that the function byte is 0x70.
        /// </summary>
        public static byte[] writeByteDeviceClass(int index, int data)
        {
            byte[] sendByteLis = new byte[8];
            byte[] tempOrder = {
                                                (byte) 0X64,
                                                (byte) 0X70,
                                                (byte)((index & 0xFF00) >> 8),
                                                (byte)(index & 0X00FF),
                                                (byte)((data & 0xFF00) >> 8),
                                                (byte)(data & 0X00FF)};
            int crc = Crc16.crc16(tempOrder);
            tempOrder.CopyTo(sendByteLis, 0);
            sendByteLis[6] = (byte)((crc & 0xFF00) >> 8);
            sendByteLis[7] = (byte)(crc & 0X00FF);
            return sendByteLis;
        }
        /// <summary>
        /// The length of data is not checked against lenght, so the frame carries whatever data
        /// holds, and a null data throws at AddRange.
        /// </summary>
        public static byte[] writeByte(int index, int lenght, byte[] data)
        {
            List<byte> temp = new List<byte>();
            temp.Add((byte)0X64);
            temp.Add((byte)0X10);
            temp.Add((byte)((index & 0xFF00) >> 8));
            temp.Add((byte)(index & 0X00FF));
            temp.Add((byte)((lenght & 0xFF00) >> 8));
            temp.Add((byte)(lenght & 0X00FF));
            // The count byte is the OR of the high and low bytes of lenght * 2; for lenght 3 that
            // is 0x00 | 0x06 = 0x06, and the OR keeps it within one byte, so Convert.ToByte does
            // not overflow.
            int tempFirstByte = ((lenght * 2) & 0xFF00) >> 8;
            int tempSecondByte = ((lenght * 2) & 0X00FF);
            temp.Add(Convert.ToByte(tempFirstByte | tempSecondByte));
            temp.AddRange(data);
            // Here the CRC spans the header, the count byte and all data bytes, so it is taken
            // only after AddRange.
            int crc = Crc16.crc16(temp.ToArray());
            temp.Add((byte)((crc & 0xFF00) >> 8));
            temp.Add((byte)(crc & 0X00FF));
            return temp.ToArray();
        }
        /// <summary>
        /// Uses the same frame layout with function byte 0x80, and also returns a second CRC
        /// through myCrc.
        /// </summary>
        public static byte[] writeByteFlash(int index, int lenght, byte[] data, ref int myCrc)
        {
            List<byte> temp = new List<byte>();
            temp.Add((byte)0X64);
            temp.Add((byte)0X80);
            temp.Add((byte)((index & 0xFF00) >> 8));
            temp.Add((byte)(index & 0X00FF));
            temp.Add((byte)((lenght & 0xFF00) >> 8));
            temp.Add((byte)(lenght & 0X00FF));
            int tempFirstByte = ((lenght * 2) & 0xFF00) >> 8;
            int tempSecondByte = ((lenght * 2) & 0X00FF);
            temp.Add(Convert.ToByte(tempFirstByte | tempSecondByte));
            temp.AddRange(data);
            // myCrc covers the data bytes alone, not the header, so it differs from the CRC
            // appended to the frame.
            myCrc = Crc16.crc16(data);
            int crc = Crc16.crc16(temp.ToArray());
            temp.Add((byte)((crc & 0xFF00) >> 8));
            temp.Add((byte)(crc & 0X00FF));
            return temp.ToArray();
        }
        /// <summary>
        /// Uses function byte 0x70 like writeByteDeviceClass, but with the variable-length layout
        /// and no extra CRC output.
        /// </summary>
        public static byte[] writeByteFlashDeviceClass(int index, int lenght, byte[] data)
        {
            List<byte> temp = new List<byte>();
            temp.Add((byte)0X64);
            temp.Add((byte)0X70);
            temp.Add((byte)((index & 0xFF00) >> 8));
            temp.Add((byte)(index & 0X00FF));
            temp.Add((byte)((lenght & 0xFF00) >> 8));
            temp.Add((byte)(lenght & 0X00FF));
            int tempFirstByte = ((lenght * 2) & 0xFF00) >> 8;
            int tempSecondByte = ((lenght * 2) & 0X00FF);
            temp.Add(Convert.ToByte(tempFirstByte | tempSecondByte));
            temp.AddRange(data);
            int crc = Crc16.crc16(temp.ToArray());
            temp.Add((byte)((crc & 0xFF00) >> 8));
            temp.Add((byte)(crc & 0X00FF));
            return temp.ToArray();
        }
        /// <summary>
        /// Uses the same variable-length layout with function byte 0x81.
        /// </summary>
        public static byte[] writeByteFlashEnd(int index, int lenght, byte[] data)
        {
            List<byte> temp = new List<byte>();
            temp.Add((byte)0X64);
            temp.Add((byte)0X81);
            temp.Add((byte)((index & 0xFF00) >> 8));
            temp.Add((byte)(index & 0X00FF));
            temp.Add((byte)((lenght & 0xFF00) >> 8));
            temp.Add((byte)(lenght & 0X00FF));
            int tempFirstByte = ((lenght * 2) & 0xFF00) >> 8;
            int tempSecondByte = ((lenght * 2) & 0X00FF);
            temp.Add(Convert.ToByte(tempFirstByte | tempSecondByte));
            temp.AddRange(data);
            int crc = Crc16.crc16(temp.ToArray());
            temp.Add((byte)((crc & 0xFF00) >> 8));
            temp.Add((byte)(crc & 0X00FF));
            return temp.ToArray();
        }
    }
}
