/*
 * Returns the version as the string that the inherited DownloadString fetches from
 * App.HttpUrl_GetVersion.
 */
using Android_Common;

namespace Android_SeriaPort.WebService
{
    /// <summary>
    /// 监控服务
    /// </summary>
    public class LCService : NetworkClient
    {
        /// <summary>
        /// 获取版本
        /// </summary>
        public string GetVersion()
        {
            return DownloadString(App.HttpUrl_GetVersion);
        }
    }
}
