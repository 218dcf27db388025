namespace Android_Bluetooth.Code.Helper
{
    /// <summary>
    /// 请求服务时包装的数据
    /// </summary>
    public class ActionResult<T>
    {
        public T Data { get; set; }

        /// <summary>
        /// No check is made, so Data may be null.
        /// </summary>
        public ActionResult(T data)
        {
            Data = data;
        }
    }
}
