// 替身设备：激光切割头保护镜控制主板，在 BluetoothGatt 的另一端。100 个 16 位寄存器，
// 帧为 0x64、功能码、…、CRC 高、CRC 低（CRC-16/MODBUS），CRC 不对的帧不理会。
// 0x03 读寄存器；0x06 写一个寄存器并回显；0x10 写多个寄存器；0x70 设置板卡类型（寄存器 15）；
// 0x80 烧录一包程序（寄存器 36 = 包号，37 = 1，38 = 包数据的 CRC）；0x81 烧录结束（37 = 1，89 = 1）。
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Java.Util;

namespace Android.Bluetooth
{
    public class ControllerBoard
    {
        internal static readonly UUID ServiceUuid = UUID.FromString("0000FFE0-0000-1000-8000-00805F9B34FB");
        internal static readonly UUID CharacteristicUuid = UUID.FromString("0000FFE1-0000-1000-8000-00805F9B34FB");
        internal static readonly UUID DescriptorUuid = UUID.FromString("00002902-0000-1000-8000-00805F9B34FB");

        /// <summary>
        /// 手机附近的主板
        /// </summary>
        public static List<ControllerBoard> All { get; } = new List<ControllerBoard>()
        {
            new ControllerBoard("C8:FD:19:00:00:01", "HYD-CUTTING-000001"),
            new ControllerBoard("C8:FD:19:00:00:02", "HYD-CUTTING-000002")
        };

        private readonly List<BluetoothGatt> connections = new List<BluetoothGatt>();
        private bool inReach = true;

        public ControllerBoard(string address, string name)
        {
            Address = address;
            //温度 25.0℃，报警门限为 ConfigModel 的默认值乘 10
            SetText(0, "89860000000000000000", 10);
            Set(10, 351, 250, 250, 250, 250, 0x0101, 250, 250, 120, 120, 1513, 1013);
            Set(40, 700, 700, 700, 700, 500, 500, 700, 500, 500, 500, 500, 500, 500, 700);
            Set(55, 10, 0, 100, 100, 0, 100, 100, 100, 100, 100, 100, 10, 3);
            Set(77, 200, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
            Name = name;
        }

        public string Address { get; }

        /// <summary>
        /// 寄存器
        /// </summary>
        public ushort[] Registers { get; } = new ushort[100];

        /// <summary>
        /// 烧录收到的程序包：包号 → 数据
        /// </summary>
        public SortedDictionary<int, byte[]> FlashPackages { get; } = new SortedDictionary<int, byte[]>();

        /// <summary>
        /// 接下来这么多帧在空中丢失（模拟信号不好）
        /// </summary>
        public int LoseFrames { get; set; }

        /// <summary>
        /// 蓝牙名称：寄存器 68 到 76
        /// </summary>
        public string Name
        {
            get
            {
                lock (this)
                {
                    return Encoding.ASCII.GetString(Bytes, 136, 18).TrimEnd('\0');
                }
            }
            set
            {
                lock (this)
                {
                    SetText(68, value, 9);
                }
            }
        }

        /// <summary>
        /// 烧录收到的完整程序
        /// </summary>
        public byte[] FlashImage
        {
            get
            {
                lock (this)
                {
                    return FlashPackages.Values.SelectMany(p => p).ToArray();
                }
            }
        }

        /// <summary>
        /// 在不在蓝牙范围内；离开时连接断开
        /// </summary>
        public bool InReach
        {
            get { return inReach; }
            set
            {
                inReach = value;
                if (!value)
                {
                    foreach (BluetoothGatt gatt in Connections)
                    {
                        gatt.Lost((GattStatus)8);
                    }
                }
            }
        }

        /// <summary>
        /// 连着的手机
        /// </summary>
        public BluetoothGatt[] Connections
        {
            get
            {
                lock (connections)
                {
                    return connections.ToArray();
                }
            }
        }

        internal static ControllerBoard Find(string address)
        {
            return All.FirstOrDefault(b => b.Address == address);
        }

        internal void Attach(BluetoothGatt gatt)
        {
            lock (connections)
            {
                connections.Add(gatt);
            }
        }

        internal void Detach(BluetoothGatt gatt)
        {
            lock (connections)
            {
                connections.Remove(gatt);
            }
        }

        /// <summary>
        /// 寄存器按大端排成的字节
        /// </summary>
        private byte[] Bytes
        {
            get { return Registers.SelectMany(r => new[] { (byte)(r >> 8), (byte)r }).ToArray(); }
        }

        private void Set(int index, params int[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                Registers[index + i] = (ushort)values[i];
            }
        }

        /// <summary>
        /// 文字按 ASCII 写入寄存器，每个寄存器两个字符
        /// </summary>
        private void SetText(int index, string text, int count)
        {
            byte[] bytes = new byte[2 * count];
            Encoding.ASCII.GetBytes(text).Take(bytes.Length).ToArray().CopyTo(bytes, 0);
            for (int i = 0; i < count; i++)
            {
                Registers[index + i] = (ushort)(bytes[2 * i] << 8 | bytes[2 * i + 1]);
            }
        }

        private static int Crc(byte[] data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }

        private static byte[] WithCrc(IEnumerable<byte> data)
        {
            byte[] frame = data.ToArray();
            int crc = Crc(frame, frame.Length);
            return frame.Concat(new[] { (byte)(crc >> 8), (byte)crc }).ToArray();
        }

        /// <summary>
        /// 收到一帧，返回应答（没有应答时为空）
        /// </summary>
        internal byte[] Receive(byte[] frame)
        {
            lock (this)
            {
                if (LoseFrames > 0)
                {
                    LoseFrames--;
                    return null;
                }
                int length = frame.Length;
                if (length < 8 || frame[0] != 0x64 || Crc(frame, length - 2) != (frame[length - 2] << 8 | frame[length - 1]))
                {
                    return null;
                }
                int index = frame[2] << 8 | frame[3];
                int count = frame[4] << 8 | frame[5];
                byte[] data = frame.Skip(7).Take(length - 9).ToArray();
                byte[] header = WithCrc(frame.Take(6));
                switch (frame[1])
                {
                    case 0x03:
                        if (index + count > Registers.Length)
                        {
                            return null;
                        }
                        return WithCrc(new byte[] { 0x64, 0x03, (byte)(2 * count) }.Concat(Bytes.Skip(2 * index).Take(2 * count)));
                    case 0x06:
                        if (index >= Registers.Length)
                        {
                            return null;
                        }
                        Registers[index] = (ushort)count;
                        return frame;
                    case 0x10:
                        if (index + count > Registers.Length || data.Length < 2 * count)
                        {
                            return null;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            Registers[index + i] = (ushort)(data[2 * i] << 8 | data[2 * i + 1]);
                        }
                        return header;
                    case 0x70:
                        Registers[15] = (ushort)(data[0] << 8 | data[1]);
                        return header;
                    case 0x80:
                        FlashPackages[index] = data;
                        Set(36, index, 1, Crc(data, data.Length));
                        return header;
                    case 0x81:
                        Registers[37] = 1;
                        Registers[89] = 1;
                        return header;
                }
                return null;
            }
        }
    }
}
