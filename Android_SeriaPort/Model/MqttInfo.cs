/*
 * Holds one snapshot of device readings and alarm states. It covers three temperature alarm
 * statuses with their protection temperatures, a ruler value, collision, touch and drawer flags,
 * and internal temperature, humidity, light and air-pressure readings with matching alarm flags.
 * Everything here is plain state; the class computes nothing from its values.
 */
using Android_Bluetooth.Code.Model;

namespace Android_SeriaPort.Model
{
    public class MqttInfo
    {
        /// <summary>
        /// These use SeialPortData.TemperatureAlarmStatus and start at that enum's zero value until
        /// set.
        /// </summary>
        public SeialPortData.TemperatureAlarmStatus IsJuJiaoAlarm { get; set; }
        public SeialPortData.TemperatureAlarmStatus IsZhunZhiAlarm { get; set; }
        public SeialPortData.TemperatureAlarmStatus IsQieGeAlarm { get; set; }
        public float JuJiaoBaoHuTemperature { get; set; }
        public float JuJiaoTemperature { get; set; }
        public float ZhunZhiBaoHuTemperature { get; set; }
        public float QieGeBaoHuTemperature { get; set; }
        public float RulerValue { get; set; }
        /// <summary>
        /// 是否碰撞
        /// </summary>
        public bool IsCollision { get; set; }
        /// <summary>
        /// 是否触碰
        /// </summary>
        public bool IsTouch { get; set; }
        /// <summary>
        /// 抽屉是否打开
        /// </summary>
        public bool IsDrawerOpen { get; set; }
        /// <summary>
        /// 内部温度 ℃单位
        /// </summary>
        public float Internal_Wendu { get; set; }
        /// <summary>
        /// 内部湿度
        /// </summary>
        public float Internal_ShiDu { get; set; }
        /// <summary>
        /// 内部湿度报警上限
        /// </summary>
        public int Upper_Protection_For_Stray_Pollution = 70;
        /// <summary>
        /// 内部湿度报警下限
        /// </summary>
        public int Down_Protection_For_Stray_Pollution =50;
        /// <summary>
        /// The humidity limits above are public fields, not properties, and default to 70 and 50.
        /// Nothing here compares Internal_ShiDu with them, so these flags hold whatever the code
        /// that fills the object sets.
        /// </summary>
        public bool Is_Upper_Protection_For_Stray_Pollution_Alarm { get; set; }
        public bool Is_Down_Protection_For_Stray_Pollution_Alarm { get; set; }
        /// <summary>
        /// 内部光照
        /// </summary>
        public float Internal_GuangLan { get; set; }
        /// <summary>
        /// 气压值
        /// </summary>
        public float Internal_AirPressureValue { get; set; }

        /// <summary>
        /// 漏气报警
        /// </summary>
        public bool IsAirLeak { get; set; }
        /// <summary>
        /// 气压报警
        /// </summary>
        public bool IsAirPressurek { get; set; }
        /// <summary>
        /// Both default to false and have no related limit in this class.
        /// </summary>
        public bool IsCardError { get; set; }
        public bool Is4GNetwork { get; set; }
        /// <summary>
        /// 温度报警
        /// </summary>
        public bool IsInternal_Wendu_BJ { get; set; }
        /// <summary>
        /// 湿度报警
        /// </summary>
        public bool IsInternalShiDu_BJ { get; set; }
        /// <summary>
        /// 光照报警
        /// </summary>
        public bool IsInternal_GuangLan_BJ { get; set; }

    }

}
