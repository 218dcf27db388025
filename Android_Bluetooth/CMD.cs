namespace Android_Bluetooth
{
    /// <summary>
    /// 主板的命令寄存器
    /// </summary>
    public enum CMD
    {
        /// <summary>
        /// 电子尺叫零
        /// </summary>
        resetcorrection = 56,
        /// <summary>
        /// 手动复位清除
        /// </summary>
        MenuResetCommand = 59,
        /// <summary>
        /// 清除光敏报警
        /// </summary>
        ClearLightingWarning = 99
    }
}
