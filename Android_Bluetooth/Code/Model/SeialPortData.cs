namespace Android_Bluetooth.Code.Model
{
    /// <summary>
    /// 主板通过蓝牙传回的一次数据
    /// </summary>
    public class SeialPortData
    {
        /// <summary>
        /// 主板的温度报警状态
        /// </summary>
        public enum TemperatureAlarmStatus
        {
            /// <summary>
            /// 关闭 is 0, so a status property that is never assigned reads as 关闭. Only these first
            /// four members have fixed numbers.
            /// </summary>
            关闭 = 0,
            开启1 = 1,
            开启2 = 2,
            待机 = 3,
            /// <summary>
            /// Fault and the members after it are numbered implicitly: Fault is 4, AbnormalSevere
            /// 5, None 6, Height 7, Low 8, Normal 9 and Abnormal 10. Inserting or reordering a
            /// member here shifts all of these values.
            /// </summary>
            Fault,
            AbnormalSevere,
            None,
            Height,
            Low,
            Normal,
            Abnormal
        }

        /// <summary>
        /// 4G模块卡号
        /// </summary>
        public string ICCID { get; set; }
        /// <summary>
        /// 板卡程序版本
        /// </summary>
        public string CardVersion { get; set; }
        /// <summary>
        /// 产品和蓝牙名称
        /// </summary>
        public string ProductAndBluetooth { get; set; }
        /// <summary>
        /// 切割保护镜温度
        /// </summary>
        public float QieGeBaohuTemperature { get; set; }
        /// <summary>
        /// 准直保护镜温度
        /// </summary>
        public float ZhunZhiBaohuTemperature { get; set; }
        /// <summary>
        /// 聚焦保护镜温度
        /// </summary>
        public float JuJiaoBaohuTemperature { get; set; }
        /// <summary>
        /// 聚焦镜温度
        /// </summary>
        public float JuJiaoTemperature { get; set; }
        /// <summary>
        /// 传感器温度
        /// </summary>
        public float ChuanGanQiTemperature { get; set; }
        /// <summary>
        /// 切割气体温度
        /// </summary>
        public float QieGeQiTiTemperature { get; set; }
        /// <summary>
        /// 标尺值
        /// </summary>
        public float RulerValue { get; set; }
        /// <summary>
        /// 光敏电阻A
        /// </summary>
        public float GuangMin_DianZuA { get; set; }
        /// <summary>
        /// 光敏电阻B
        /// </summary>
        public float GuangMin_DianZuB { get; set; }
        /// <summary>
        /// 内部气压
        /// </summary>
        public float Internal_AirPressureValue { get; set; }
        /// <summary>
        /// 漏气气压
        /// </summary>
        public float AirLeak { get; set; }
        /// <summary>
        /// 电子尺叫零
        /// </summary>
        public int DianZiChi_JiaoLing { get; set; }
        /// <summary>
        /// 手动复位清除
        /// </summary>
        public int ShouDong_FuWeiQingChu { get; set; }

        #region 报警标志位
        /// <summary>
        /// 漏气报警
        /// </summary>
        public bool IsAirLeak { get; set; }
        /// <summary>
        /// 气压报警
        /// </summary>
        public bool IsAirPressurek { get; set; }
        /// <summary>
        /// 抽屉是否打开
        /// </summary>
        public bool IsDrawerOpen { get; set; }
        /// <summary>
        /// 是否碰撞
        /// </summary>
        public bool IsCollision { get; set; }
        /// <summary>
        /// 光敏A报警
        /// </summary>
        public bool IsGuangMinAAlarmInt { get; set; }
        /// <summary>
        /// 光敏B报警
        /// </summary>
        public bool IsGuangMinBAlarmInt { get; set; }
        /// <summary>
        /// 4G网络
        /// </summary>
        public bool Is4GNetwork { get; set; }
        #endregion

        #region 首次读取时的报警标志位
        /// <summary>
        /// These are the first-read counterparts of the alarm flags above. IsQieGeFirst,
        /// IsZhunZhiFirst, IsJuJiaoFirst and IsJuJiaoNoProtectFirst have no bool of the same base
        /// name above. Is4GNetwork has no first-read counterpart. All of them start as false.
        /// </summary>
        public bool IsAirLeakFirst { get; set; }
        public bool IsAirPressurekFirst { get; set; }
        public bool IsDrawerOpenFirst { get; set; }
        public bool IsQieGeFirst { get; set; }
        public bool IsZhunZhiFirst { get; set; }
        public bool IsJuJiaoFirst { get; set; }
        public bool IsJuJiaoNoProtectFirst { get; set; }
        public bool IsCollisionFirst { get; set; }
        public bool IsGuangMinAAlarmIntFirst { get; set; }
        public bool IsGuangMinBAlarmIntFirst { get; set; }
        #endregion

        #region 报警状态
        /// <summary>
        /// 切割保护镜报警状态
        /// </summary>
        public TemperatureAlarmStatus IsQieGeProtectiveAlarm { get; set; }
        /// <summary>
        /// 准直保护镜报警状态
        /// </summary>
        public TemperatureAlarmStatus IsZhunZhiProtectiveAlarm { get; set; }
        /// <summary>
        /// 聚焦保护镜报警状态
        /// </summary>
        public TemperatureAlarmStatus IsJuJiaoProtectiveAlarm { get; set; }
        /// <summary>
        /// 聚焦镜报警状态
        /// </summary>
        public TemperatureAlarmStatus IsJuJiaoAlarm { get; set; }
        /// <summary>
        /// 光敏A报警状态
        /// </summary>
        public TemperatureAlarmStatus IsGuangMinAAlarm { get; set; }
        /// <summary>
        /// 光敏B报警状态
        /// </summary>
        public TemperatureAlarmStatus IsGuangMinBAlarm { get; set; }
        /// <summary>
        /// 传感器报警状态
        /// </summary>
        public TemperatureAlarmStatus IsChuanGanQiAlarm { get; set; }
        #endregion
    }
}
