namespace Android_Bluetooth
{
    /// <summary>
    /// 主板的报警门限寄存器
    /// </summary>
    public enum InstructionName
    {
        /// <summary>
        /// 切割保护温度-报警值
        /// </summary>
        QueGeBaoHuWenDuBaoJing = 40,
        /// <summary>
        /// 准直保护温度-报警值
        /// </summary>
        ZhunZhiBaoHuWenDuBaoJing = 41,
        /// <summary>
        /// 切割保护温度-预警值
        /// </summary>
        QueGeBaoHuWenDuYuJing = 47,
        /// <summary>
        /// 准直保护温度-预警值
        /// </summary>
        ZhunZhiBaoHuWenDuYuJing = 48
    }
}
