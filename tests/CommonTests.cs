/*
 * Tests of the shared alarm log in App and of saving ConfigModel as XML. The two log tests clear
 * App.RecprdLogList and then call App.AddRecprLog. The first checks that a repeated text within
 * one second is dropped, while a different text or a later second is kept. The second checks that
 * entries added from two threads at once are all kept. The config test writes a ConfigModel
 * through ObjectSerialize to a temporary file and reads it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android_Common;
using Android_Common.Model;
using Xunit;

namespace Android_SeriaPort.Tests
{
    public class CommonTests
    {
        [Fact]
        public void AlarmLogKeepsOneEntryForTheSameTextWithinASecond()
        {
            // 同一秒内同样的内容只记一条，不同内容或下一秒再记
            while (DateTime.Now.Millisecond > 500)
            {
                Thread.Sleep(50);
            }
            App.RecprdLogList.Clear();
            App.AddRecprLog("切割保护镜报警", Color.Red);
            App.AddRecprLog("切割保护镜报警", Color.Red);
            App.AddRecprLog("准直保护镜报警", Color.Orange);
            Assert.Equal(new[] { "切割保护镜报警", "准直保护镜报警" }, App.RecprdLogList.Select(s => s.Content));
            // Each entry keeps the color it was logged with.
            Assert.Equal(Color.Orange, App.RecprdLogList[1].Color);

            // One second later the same text counts as new, giving 3 entries.
            Thread.Sleep(1000);
            App.AddRecprLog("切割保护镜报警", Color.Red);
            Assert.Equal(3, App.RecprdLogList.Count);
        }

        [Fact]
        public void AlarmLogKeepsEveryEntryLoggedFromTwoThreadsAtOnce()
        {
            // 读取线程和界面线程同时记日志
            App.RecprdLogList.Clear();
            // Every text is distinct (thread name plus counter), so none is dropped as a repeat;
            // all 2 × 5000 entries must remain, and a lower count means entries were lost to the
            // concurrent adds.
            Task other = Task.Run(() =>
            {
                for (int i = 0; i < 5000; i++)
                {
                    App.AddRecprLog("读取线程" + i, Color.Red);
                }
            });
            for (int i = 0; i < 5000; i++)
            {
                App.AddRecprLog("界面线程" + i, Color.Gray);
            }
            other.Wait();
            Assert.Equal(10000, App.RecprdLogList.Count);
        }

        [Fact]
        public void ConfigKeepsChangedFieldsThroughAWriteAndARead()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            ConfigModel config = new ConfigModel();
            config.LanguageID = 1;
            config.DeviceTypeID = 1;
            config.QieGeProtectiveTemp_BaoJing = 650;
            config.BluetoothName = "HYD-CUT-0001-A2B3C4";
            config.ClearLouQi = false;
            new ObjectSerialize<ConfigModel>(path).Serialize(config);

            ConfigModel read = new ObjectSerialize<ConfigModel>(path).Deserialize();
            File.Delete(path);
            Assert.Equal(1, read.LanguageID);
            Assert.Equal(1, read.DeviceTypeID);
            Assert.Equal(650, read.QieGeProtectiveTemp_BaoJing);
            Assert.Equal("HYD-CUT-0001-A2B3C4", read.BluetoothName);
            Assert.False(read.ClearLouQi);
            // Not set above; reading back 50 shows that a field left unchanged also survives the
            // round trip.
            Assert.Equal(50, read.ZhunZhiProtectiveTemp_YuJing);
        }
    }
}
