using System;

namespace Android_Common.Model
{
    /// <summary>
    /// 设备配置
    /// </summary>
    [Serializable]
    public class ConfigModel
    {
        /// <summary>
        /// 记录当前的语言ID
        /// </summary>
        public int LanguageID = 0;
        /// <summary>
        /// 上次升级成功的序号
        /// </summary>
        public int ShangCiShengJiChengGongXuHao = 0;

        /// <summary>
        /// 蓝牙识别码记录 临时
        /// </summary>
        public int ClearInt = 0;

        /// <summary>
        /// 软件版本号
        /// </summary>
        public string CardVersion { get; set; }

        /// <summary>
        /// 设备码
        /// </summary>
        public string ICCID { get; set; }

        /// <summary>
        /// 蓝牙识别名称
        /// </summary>
        public string BluetoothName { get; set; }

        /// <summary>
        /// 出厂时的蓝牙识别名称
        /// </summary>
        public string FirstBluetoothName { get; set; }

        /// <summary>
        /// 升级是否成功 = 0失败 1成功 2正在升级
        /// </summary>
        public int ShiFouShengJi_ChengGong { get; set; }

        #region 相关选项
        /// <summary>
        /// 镜片类型 -1安未配置 0 陶瓷镜片镜组 1  钻石镜片镜组 2  QBH连接
        /// </summary>
        public int LensTypeID = -1;

        /// <summary>
        /// 刀头类型 -1为安未配置 
        /// </summary>
        public int DeviceTypeID = -1;

        /// <summary>
        /// 总级别
        /// </summary>
        public int DeviceZongClassID = -1;

        /// <summary>
        /// 主板类型
        /// </summary>
        public int DeviceBoardClassID = -1;

        /// <summary>
        /// 刀头使用类型
        /// </summary>
        public int DeviceClassID = -1;

        /// <summary>
        /// 刀头使用类型 暂时在这里缓存在回传给后台一次操作历史
        /// </summary>
        public int DeviceClassIDTemp = -1;

        /// <summary>
        /// 是否转换温度成摄氏度
        /// </summary>
        public bool IsTemperatureConvert = true;

        /// <summary>
        /// 切割头 1 摄氏度报警警戒值
        /// </summary>
        public int QieGeProtectiveTemp_BaoJing = 70;

        /// <summary>
        /// 准直头 2 摄氏度报警警戒值
        /// </summary>
        public int ZhunZhiProtectiveTemp_BaoJing = 70;

        /// <summary>
        /// 聚焦头 3 摄氏度报警警戒值
        /// </summary>
        public int JuJiaoProtectiveTemp_BaoJing = 70;

        /// <summary>
        /// 聚焦镜 4 摄氏度报警警戒值
        /// </summary>
        public int JuJiaoTemp_BaoJing = 70;

        /// <summary>
        /// 传感器 5 摄氏度报警警戒值
        /// </summary>
        public int ChuanGanQi_Temp_BaoJing = 70;

        /// <summary>
        /// 传感器 5 摄氏度预警警戒值
        /// </summary>
        public int ChuanGanQi_Temp_YuJing = 70;

        /// <summary>
        /// 切割头 1 摄氏度预警警戒值
        /// </summary>
        public int QieGeProtectiveTemp_YuJing = 50;

        /// <summary>
        /// 准直头 2 摄氏度预警警戒值
        /// </summary>
        public int ZhunZhiProtectiveTemp_YuJing = 50;

        /// <summary>
        /// 聚焦头 3 摄氏度预警警戒值
        /// </summary>
        public int JuJiaoProtectiveTemp_YuJing = 50;

        /// <summary>
        /// 聚焦镜 4 摄氏度预警警戒值
        /// </summary>
        public int JuJiaoTemp_YuJing = 50;

        /// <summary>
        /// 光敏传感器A 报警警戒值
        /// </summary>
        public int GuangMinAChaoFuDu_BaoJing = 50;

        /// <summary>
        /// 光敏传感器B 报警警戒值
        /// </summary>
        public int GuangMinBChaoFuDu_BaoJing = 50;

        /// <summary>
        /// 光敏传感器A 预警警戒值
        /// </summary>
        public int GuangMinAChaoFuDu_YuJing = 50;

        /// <summary>
        /// 光敏传感器B 预警警戒值
        /// </summary>
        public int GuangMinBChaoFuDu_YuJing = 50;

        /// <summary>
        /// 关闭激光器所需的压力值
        /// </summary>
        public int GuanBiJiCunQi_BaoJing = 50;

        /// <summary>
        /// 喷嘴压力门限
        /// </summary>
        public int JinQiQiYaMenXian = 1;

        /// <summary>
        /// 电子尺原始值
        /// </summary>
        public int DianZiChi_YuanShiZhi = 1;


        /// <summary>
        /// 污染系数的基准值
        /// </summary>
        public int Basic_value_of_pollution_coefficient = 200;

        /// <summary>
        /// 杂散光捕获污染时的温度上限保护
        /// </summary>
        public int TemperatureUpperProtectionForStrayPollution = 1;

        /// <summary>
        /// 杂散光捕获污染时的温度下限保护
        /// </summary>
        public int TemperatureDownProtectionForStrayPollution = 1;

        /// <summary>
        /// 切割保护镜实时温度系数
        /// </summary>
        public int TemperatureCoefficientCuttingProtectiveMirror = 1;

        /// <summary>
        /// 准直保护镜实时温度系数
        /// </summary>
        public int TemperatureCoefficientCollimatorProtectiveMirror = 1;

        /// <summary>
        /// 聚焦保护镜实时温度系数
        /// </summary>
        public int TemperatureCoefficientFocusingProtectiveMirror = 1;

        /// <summary>
        /// 聚焦镜实时温度系数
        /// </summary>
        public int TemperatureCoefficientFocusingMirror = 1;

        /// <summary>
        /// 传感器镜实时温度系数
        /// </summary>
        public int TemperatureCoefficientSensorMirror = 1;

        /// <summary>
        /// 切割空气实时温度系数
        /// </summary>
        public int TemperatureCoefficientCuttingAir = 1;

        /// <summary>
        /// 漏气报警门限
        /// </summary>
        public int LouQiBaoJing_MenXian = 1;

        /// <summary>
        /// 漏气报警延时(秒)
        /// </summary>
        public int LouQiBaoJingYanShi = 1;

        /// <summary>
        /// 上保护光照阈值（先ADC换算电压 再压强）
        /// </summary>
        public int ShangBaoHuZaSanGuang = 70;

        /// <summary>
        /// 下保护光照阈值（先ADC换算电压 再压强）
        /// </summary>
        public int XiaBaoHuZaSanGuang = 50;

        /// <summary>
        /// 设备记录的漏气报警是否选中， 默认显示
        /// </summary>
        public bool ClearLouQi = true;

        /// <summary>
        /// 设备记录的气压报警是否选中， 默认显示
        /// </summary>
        public bool ClearQiYa = true;

        /// <summary>
        /// 设备记录的抽屉报警是否选中， 默认显示
        /// </summary>
        public bool ClearChouTi = true;

        /// <summary>
        /// 设备记录的切割保护镜报警是否选中， 默认显示
        /// </summary>
        public bool ClearQieGeBaoHuJingBaoJing = true;

        /// <summary>
        /// 设备记录的准直保护镜报警是否选中， 默认显示
        /// </summary>
        public bool ClearZhunZhiBaoHuJingBaoJing = true;

        /// <summary>
        /// 设备记录的聚焦保护镜报警是否选中， 默认显示
        /// </summary>
        public bool ClearJuJiaoBaoHuJingBaoJing = true;

        /// <summary>
        /// 设备记录的聚焦镜报警是否选中， 默认显示
        /// </summary>
        public bool ClearJuJiaoBaoJing = true;

        /// <summary>
        /// 设备记录的碰撞报警是否选中， 默认显示
        /// </summary>
        public bool ClearPengZhuangBaoJing = true;

        /// <summary>
        /// 设备记录的光敏A报警是否选中， 默认显示
        /// </summary>
        public bool ClearGuangMinABaoJing = true;

        /// <summary>
        /// 设备记录的光敏B报警是否选中， 默认显示
        /// </summary>
        public bool ClearGuangMinBBaoJing = true;

        /// <summary>
        /// 设备记录的喷嘴报警是否选中， 默认显示
        /// </summary>
        public bool ClearPenZuiBaoJing = true;

        /// <summary>
        /// 设备记录的切割气体报警是否选中， 默认显示
        /// </summary>
        public bool ClearQieGeQiTiBaoJing = true;

        #endregion
    }
}
