// Android 的替身：Xamarin.Essentials 的 Preferences（保存在数据目录的文件中）和 Platform。
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Content.PM;
using Android.Runtime;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object locker = new object();

        private static string FilePath
        {
            get { return Path.Combine(AndroidHost.DataDir, "shared_prefs.json"); }
        }

        private static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        }

        public static string Get(string key, string defaultValue)
        {
            lock (locker)
            {
                return Load().TryGetValue(key, out string value) ? value : defaultValue;
            }
        }

        public static void Set(string key, string value)
        {
            lock (locker)
            {
                Dictionary<string, string> values = Load();
                // A null value is stored as an entry, so Get later returns null instead of the
                // default, whereas Xamarin.Essentials removes the key.
                values[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }
    }

    public static class Platform
    {
        /// <summary>
        /// 替身的权限都已授予，Essentials 没有等待中的权限请求
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
