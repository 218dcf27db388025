namespace Android_Bluetooth.Code.Common
{
    /// <summary>
    /// CRC16 校验（MODBUS）
    /// </summary>
    public class Crc16
    {
        /// <summary>
        /// MODBUS CRC: start at 0xFFFF and shift right, XOR-ing with 0xA001 whenever the bit
        /// shifted out was 1. Empty input returns 0xFFFF.
        /// </summary>
        public static int crc16(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x0001) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
