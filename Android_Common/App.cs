/*
 * Holds process-wide static state for the Android client: the service base URL (read from
 * APP_HTTPURL when set) and endpoint URLs built from it, network and alarm flags, controller
 * configuration and a shared in-memory log. Entries reach the log only through AddRecprLog, which
 * locks the list and skips text already logged in the current second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android_Common.Model;
using Android.Graphics;

namespace Android_Common
{
    /// <summary>
    /// Every member is static, so all callers share one copy; HttpUrl_GetVersion and HttpUrl_GetApk
    /// are concatenated once during type initialization, so assigning HttpUrl later leaves them
    /// pointing at the old base.
    /// </summary>
    public class App
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        public static string HttpUrl = Environment.GetEnvironmentVariable("APP_HTTPURL") ?? "http://203.0.113.10:19999/WCFService/MonitoringAndroidServices/";
        /// <summary>
        /// 获取版本
        /// </summary>
        public static string HttpUrl_GetVersion = HttpUrl+ "GetVersion";
        /// <summary>
        /// 获取APK包
        /// </summary>
        public static string HttpUrl_GetApk = HttpUrl + "GetApk";
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string AppConfigPath = "";
        /// <summary>
        /// true 网络状态良好 false 网络不良需提示
        /// </summary>
        public static bool IsNetWorkStatus=false;

        /// <summary>
        /// 控制器配置
        /// </summary>
        public static Model.ConfigModel config;
        /// <summary>
        /// 是否报警中，不为1的时候可以间隔读取传感数据
        /// </summary>
        public static int IsBaoJing { get; set; }
        /// <summary>
        /// 上一次报警不用的内容，用于判断是否再次报警和更新上一次时间（10秒内并且一样的值消息，不重复报警）
        /// </summary>
        public static string lastNoValueContent = "";
        /// <summary>
        /// 上一次报警的时间
        /// </summary>
        public static string lastNoValueDatetime = "";
        /// <summary>
        /// 记录日志
        /// </summary>
        public static List<RecprdLogInfo> RecprdLogList = new List<RecprdLogInfo>();
        /// <summary>
        /// 记录日志,在程序内使用的方法
        /// </summary>
        public static void AddRecprLog(string Content, Color color)
        {
            // Forwards with an empty alarm text; the overload below stores only Content, color and
            // the current time.
            AddRecprLog(Content,color,"");
        }

        /// <summary>
        /// 记录日志,在程序内使用的方法
        /// </summary>
        /// <param name="Content">新增的显示文字</param>
        /// <param name="NoValueContent">新增的报警文字</param>
        public static void AddRecprLog(string Content, Color color, string NoValueContent)
        {
            // Locking the list makes the duplicate check and the Add one step, so two threads
            // logging the same text cannot both pass the check; code that reads the list needs the
            // same lock to see a consistent list.
            lock (RecprdLogList)
            {
                // Entries are duplicates when Content matches and both times format to the same
                // second; for example, "offline" logged at 3.2 s and again at 3.9 s of one minute
                // keeps one entry, but a call at 4.0 s adds another; color is ignored.
                if (RecprdLogList.Where(s => s.Content == Content && s.CreateTime.ToString("yyyyMMddHHmmss") == DateTime.Now.ToString("yyyyMMddHHmmss")).Count() == 0)
                {
                    RecprdLogList.Add(new RecprdLogInfo()
                    {
                        Color = color,
                        Content = Content,
                        CreateTime = DateTime.Now
                    });
                
                }
            }
        }
                
    }
}
