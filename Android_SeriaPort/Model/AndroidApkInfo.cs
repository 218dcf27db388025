namespace Android_SeriaPort.Model
{
    /// <summary>
    /// Describes a range of a file by start and end position, with its data as Base64 text.
    /// </summary>
    public class AndroidApkInfo
    {           
        /// <summary>
        /// 开始位置
        /// </summary>
        public long FileStartIndex { get; set; }
        /// <summary>
        /// 结束位置
        /// </summary>
        public long FileEndIndex { get; set; }
        /// <summary>
        /// 二进制数据流
        /// </summary>
        public string FileDataBase64 { get; set; }
    }
}
