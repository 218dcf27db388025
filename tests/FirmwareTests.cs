/*
 * Tests of burning a new program image into the simulated board, both through the phone screens
 * and by calling BlueUpdateHYD directly. Images come from Assets/<version>.bin beside the test
 * binaries. OpenReburnScreen starts a connected phone, opens the reburn screen from tab 2 and
 * enters the password. Its optional prepare step is handed to StartConnected;
 * InterruptedAfterThreePackages, used there, writes shared_prefs.json into the directory it is
 * given. Tests check toasts in Log, what the screen shows, the packages and image the board
 * received, and the progress saved in user config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Bluetooth;
using Android_Bluetooth;
using Android_Bluetooth.Code;
using Android_Bluetooth.Code.Common;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;
using static Android_SeriaPort.Tests.PhoneTests;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 重新烧录主板程序
    /// </summary>
    public class FirmwareTests
    {
        private static byte[] Asset(string version)
        {
            return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Assets", version + ".bin"));
        }

        private static Phone.Phone OpenReburnScreen(Action<string> prepare = null)
        {
            Phone.Phone phone = StartConnected(prepare);
            phone.Do("tab 2");
            phone.Do("tap rl_ReburningTheBoardProgram");
            phone.Do("type edit_pwd3 68531046");
            phone.Do("tap btn_right");
            return phone;
        }

        /// <summary>
        /// 上次烧录 3.5.0 发送了 3 包后中断时留下的设置
        /// </summary>
        private static void InterruptedAfterThreePackages(string dataDir)
        {
            // 3 of the 18 packages that a full burn of 3.5.0 ends with is 16.67%. The CRC is
            // computed from the same 3.5.0 image, so the saved progress matches the image picked
            // later.
            Dictionary<string, string> preferences = new Dictionary<string, string>()
            {
                { "SendPackgeType", "3.5.0" },
                { "LastSendPackgeCount", "3" },
                { "LastUpdatePercent", "16.67" },
                { "AllMyCrc", Crc16.crc16(Asset("3.5.0")).ToString() }
            };
            File.WriteAllText(Path.Combine(dataDir, "shared_prefs.json"), JsonSerializer.Serialize(preferences));
        }

        [Fact]
        public void BurningSendsTheChosenImageAndRefusesTheCurrentVersion() => Run(() =>
        {
            Phone.Phone phone = OpenReburnScreen();
            ControllerBoard board = ControllerBoard.All[0];
            // Position 2 of the board-number list is version 3.5.1, which the board already
            // reports, so the burn is refused and no package is sent.
            phone.Do("pick sp_BoardNumber 2");
            phone.Do("tap bt_Confirm_Burning_OK");
            Assert.Contains("toast: 当前已经是V3.5.1版本", Log);
            Assert.Empty(board.FlashPackages);
            Assert.Contains("EditText et_BoardUpdateIntroduct V3.5.0", phone.Do("pick sp_BoardNumber 3"));
            phone.Do("tap bt_Confirm_Burning_OK");
            // The whole burn is given up to 30 seconds.
            WaitUntil(() => Log.Contains("toast: 升级成功"), 30);
            // The screen command right after success must return within 2 seconds, so the success
            // handling must not hold the screen.
            Stopwatch watch = Stopwatch.StartNew();
            phone.Do("screen");
            Assert.True(watch.Elapsed.TotalSeconds < 2, "the success held the screen");
            WaitUntil(() => phone.IsEnded);
            Assert.Equal(Asset("3.5.0"), board.FlashImage);
            // Register 89 set to 1 and a saved package count of 18 are what the finished burn
            // leaves on the board and in user config.
            Assert.Equal(1, board.Registers[89]);
            Assert.Contains("toast: 升级成功", Log);
            WaitUntil(() => Log.Contains("toast: 正在完成升级..."));
            Assert.Equal("18", SaveReadUserConfig.ReadUserConfig("LastSendPackgeCount", ""));
        });

        [Fact]
        public void AFailedBurnShowsWhyItFailed() => Run(() =>
        {
            Phone.Phone phone = OpenReburnScreen();
            // With 1000 lost frames the board never confirms the first package.
            ControllerBoard.All[0].LoseFrames = 1000;
            phone.Do("pick sp_BoardNumber 3");
            phone.Do("tap bt_Confirm_Burning_OK");
            WaitUntil(() => Log.Contains("toast: 第1包发送失败"), 15);
            // After the failure the confirm button is shown again with its label.
            Assert.Contains("Button bt_Confirm_Burning_OK 确认烧录", phone.Do("screen"));
            Assert.DoesNotContain("toast: 正在完成升级...", Log);
        });

        [Fact]
        public void InterruptedBurnResumesFromTheLastPackageSent() => Run(() =>
        {
            Phone.Phone phone = OpenReburnScreen(InterruptedAfterThreePackages);
            ControllerBoard board = ControllerBoard.All[0];
            string screen = phone.Do("pick sp_BoardNumber 3");
            // The saved count and percentage are shown as soon as version 3.5.0 is picked.
            Assert.Contains("TextView et_SendPackgeCount 3", screen);
            Assert.Contains("TextView et_BurningSchedule 16.67%", screen);
            phone.Do("tap bt_Confirm_Burning_OK");
            WaitUntil(() => phone.IsEnded, 30);
            // Burning resumes at package 4, and the board receives the image without its first 3 ×
            // 128 = 384 bytes, the three packages already sent.
            Assert.Equal(4, board.FlashPackages.Keys.First());
            Assert.Equal(Asset("3.5.0").Skip(3 * 128), board.FlashImage);
        });

        [Fact]
        public void ClearingTheLastDataSetsTheProgressBackToZero() => Run(() =>
        {
            Phone.Phone phone = OpenReburnScreen(InterruptedAfterThreePackages);
            phone.Do("pick sp_BoardNumber 3");
            string screen = phone.Do("tap bt_Confirm_Clear_LastData");
            Assert.Contains("TextView et_SendPackgeCount 0", screen);
            Assert.Contains("TextView et_BurningSchedule 0%", screen);
            Assert.Equal("0", SaveReadUserConfig.ReadUserConfig("LastSendPackgeCount", ""));
            // The default "x" tells a missing key from a stored empty one: the clear must store an
            // empty CRC.
            Assert.Equal("", SaveReadUserConfig.ReadUserConfig("AllMyCrc", "x"));
        });

        [Fact]
        public void PackageTheBoardDoesNotConfirmIsSentAgain() => Run(() =>
        {
            ControllerBoard board = BluetoothTests.Connect();
            // Stops the regular reading before driving the update directly through BlueUpdateHYD.
            Constans.TaskReadDataIsStop = true;
            byte[] image = Asset("3.4.9");
            // With one lost frame, the unconfirmed package is sent again and the burn still ends
            // at 100% with the full image.
            board.LoseFrames = 1;
            BlueUpdateHYD.YmodemUpdateFile("/update/3.4.9.bin", image).Wait();
            Assert.Equal("1", BlueUpdateHYD.UpdateSucessed);
            Assert.Equal(100, BlueUpdateHYD.UpdatePercent);
            Assert.Equal(image, board.FlashImage);
        });

        [Fact]
        public void BurnFailsWhenTheBoardNeverConfirms() => Run(() =>
        {
            ControllerBoard board = BluetoothTests.Connect();
            Constans.TaskReadDataIsStop = true;
            board.LoseFrames = 1000;
            // With no confirmation at all, the result names the first package and the saved
            // package count stays 0.
            Assert.Equal("第1包发送失败", BlueUpdateHYD.YmodemUpdateFile("/update/3.4.9.bin", Asset("3.4.9")).Result);
            Assert.NotEqual("1", BlueUpdateHYD.UpdateSucessed);
            Assert.Equal(0, BlueUpdateHYD.LastSendPackgeCount);
        });
    }
}
