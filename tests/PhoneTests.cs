/*
 * Holds helpers that the other test classes share through using static, plus tests of start-up,
 * the kept config and the scan list. StartPhone gives each run its own temporary data directory.
 * StartConnected builds on it by tapping through the scan list to the first board. WaitFor polls
 * Print until the text appears and returns that screen, so callers can check more lines from the
 * same moment.
 */
using System;
using System.IO;
using Android.Bluetooth;
using Android.Runtime;
using Android_Bluetooth;
using Android_Common;
using Android_Common.Model;
using Google.Android.Material.Tabs;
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
            // A GUID path keeps each phone's files apart, and the files folder is where Config.xml
            // is kept.
            string dataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dataDir, "files"));
            // Runs before Start, so anything written here is what the app reads when it starts.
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
            // Toasts and install requests are checked through this text.
            get { return AndroidHost.Output.ToString(); }
        }

        /// <summary>
        /// 等到屏幕上出现文字，返回那时的屏幕
        /// </summary>
        internal static string WaitFor(Phone.Phone phone, string text, double seconds = 8)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            string screen = phone.Print();
            while (!screen.Contains(text))
            {
                // On failure the message includes the last screen, showing what was there instead.
                Assert.True(DateTime.Now < end, "timed out waiting for \"" + text + "\" on\n" + screen);
                System.Threading.Thread.Sleep(200);
                screen = phone.Print();
            }
            return screen;
        }

        /// <summary>
        /// 开机，从标题栏左边打开扫描列表，点第一块主板连接，等到显示数据
        /// </summary>
        internal static Phone.Phone StartConnected(Action<string> prepare = null)
        {
            Phone.Phone phone = StartPhone(prepare);
            phone.Do("tap ll_title_left");
            WaitFor(phone, "TextView tvBtName HYD-CUTTING-000001");
            // Picks row 0, the first board found, then waits until the board's data reaches the
            // main screen.
            phone.Do("pick rc_LogList 0");
            WaitFor(phone, "TextView txt_GasCylinder V3.5.1");
            return phone;
        }

        [Fact]
        public void StartShowsTheMainScreenInChineseAndKeepsTheConfig() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            string screen = phone.Do("screen");
            Assert.Contains("[MainActivity]", screen);
            Assert.Contains("TitleBar titlebar", screen);
            Assert.Contains("TabLayout tabLayout [运行状态] 报警记录 设置", screen);
            phone.Do("tab 2");
            // After switching to tab 2 and back, the icons of tabs 0 and 2 are checked on the live
            // TabLayout.
            phone.Do("tab 0");
            TabLayout tabs = AndroidHost.TopActivity.FindViewById<TabLayout>(Resource.Id.tabLayout);
            Assert.Equal(Resource.Mipmap.ic_shebei, tabs.GetTabAt(0).Icon);
            Assert.Equal(Resource.Mipmap.ic_guifang, tabs.GetTabAt(2).Icon);
            // A first start writes Config.xml with LanguageID 0, the Chinese screen.
            ConfigModel kept = new ObjectSerialize<ConfigModel>(Path.Combine(AndroidHost.DataDir, "files", "Config.xml")).Deserialize();
            Assert.Equal(0, kept.LanguageID);
        });

        [Fact]
        public void StartReadsTheKeptConfig() => Run(() =>
        {
            Phone.Phone phone = StartPhone(dataDir =>
            {
                // LanguageID 1, written before start, gives English tab titles.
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
            WaitFor(phone, "TextView tvBtName HYD-CUTTING-000001");
            WaitFor(phone, "TextView tvBtName HYD-CUTTING-000002");
        });

        [Fact]
        public void LeavingTheScanListWithBackStopsTheScan() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tap ll_title_left");
            WaitFor(phone, "TextView tvBtName HYD-CUTTING-000001");
            Assert.Contains("[MainActivity]", phone.Do("back"));
            // The third board is added only after leaving. If the scan still ran, the board would
            // enter BlueDeviceLogList within the 1.5 s wait.
            ControllerBoard.All.Add(new ControllerBoard("C8:FD:19:00:00:03", "HYD-CUTTING-000003"));
            System.Threading.Thread.Sleep(1500);
            Assert.DoesNotContain(Constans.BlueDeviceLogList, device => device.Address == "C8:FD:19:00:00:03");
        });
    }
}
