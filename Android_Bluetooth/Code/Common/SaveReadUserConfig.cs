using Xamarin.Essentials;

namespace Android_Bluetooth.Code.Common
{
    /// <summary>
    /// 用户配置的保存和读取
    /// </summary>
    public class SaveReadUserConfig
    {
        /// <summary>
        /// Overwrites any value already stored under the same key.
        /// </summary>
        public static void SaveUserConfig(string key, string value)
        {
            Preferences.Set(key, value);
        }

        /// <summary>
        /// Returns defaultValue when nothing has been saved under key.
        /// </summary>
        public static string ReadUserConfig(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue);
        }
    }
}
