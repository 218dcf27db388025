namespace Android_Bluetooth.Model
{
    /// <summary>
    /// 扫描到的蓝牙设备
    /// </summary>
    public class BlueDevice
    {
        /// <summary>
        /// 蓝牙名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 蓝牙地址
        /// </summary>
        public string Address { get; set; }
    }
}
