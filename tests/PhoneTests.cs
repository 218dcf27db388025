using System;
using System.IO;
using Android.Runtime;
using Android_Common;
using Android_Common.Model;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 在替身手机上像用户那样操作应用
    /// </summary>
    public class PhoneTests
    {
        /// <summary>
        /// 新的数据目录；prepare 在开机前写入数据
        /// </summary>
        internal static Phone.Phone StartPhone(Action<string> prepare = null)
        {
            string dataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dataDir, "files"));
            prepare?.Invoke(dataDir);
            Phone.Phone phone = new Phone.Phone(dataDir, new StringWriter());
            phone.Start();
            return phone;
        }

        /// <summary>
        /// 手机打印过的所有内容（屏幕、Toast、安装）
        /// </summary>
        internal static string Log
        {
            get { return AndroidHost.Output.ToString(); }
        }

        [Fact]
        public void StartShowsTheMainScreenInChineseAndKeepsTheConfig() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            string screen = phone.Do("screen");
            Assert.Contains("[MainActivity]", screen);
            Assert.Contains("TitleBar titlebar", screen);
            Assert.Contains("TabLayout tabLayout [运行状态] 报警记录 设置", screen);
            ConfigModel kept = new ObjectSerialize<ConfigModel>(Path.Combine(AndroidHost.DataDir, "files", "Config.xml")).Deserialize();
            Assert.Equal(0, kept.LanguageID);
        });

        [Fact]
        public void StartReadsTheKeptConfig() => Run(() =>
        {
            Phone.Phone phone = StartPhone(dataDir =>
            {
                ConfigModel config = new ConfigModel() { LanguageID = 1 };
                new ObjectSerialize<ConfigModel>(Path.Combine(dataDir, "files", "Config.xml")).Serialize(config);
            });
            Assert.Contains("TabLayout tabLayout [Status] Alarm log Settings", phone.Do("screen"));
            Assert.Equal(1, App.config.LanguageID);
        });

        [Fact]
        public void TitleBarLeftOpensTheScanListWithBothBoards() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            string screen = phone.Do("tap ll_title_left");
            Assert.Contains("[BlueActivity]", screen);
            Assert.Contains("TextView tvBtName HYD-CUTTING-000001", screen);
            Assert.Contains("TextView tvBtName HYD-CUTTING-000002", screen);
        });
    }
}
