/*
 * Drives a connected phone against the boards in ControllerBoard.All. Register values set with the
 * board command must show on the status tab and in the coloured alarm log. Alarm dialogs must
 * write or skip the reset registers. A lost board must clear the screen and then reconnect, or,
 * after long silence, stop reconnecting or end the app. Each test starts from StartConnected
 * inside Run.
 */
using System;
using Android.Bluetooth;
using Android_Bluetooth;
using Android_Bluetooth.Code.Common;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;
using static Android_SeriaPort.Tests.PhoneTests;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 连接、监测、报警、断开重连
    /// </summary>
    public class MonitorTests
    {
        [Fact]
        public void TappingABoardConnectsAndTheTitleBarShowsIt() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            string screen = WaitFor(phone, "TextView tv_title_left 已连接");
            Assert.Contains("ImageView iv_title_left @mipmap/bluetooth_icon", screen);
            Assert.Single(ControllerBoard.All[0].Connections);
            // The connected board's name is kept in the user config under
            // WhenConnectedBluetoothName.
            Assert.Equal("HYD-CUTTING-000001", SaveReadUserConfig.ReadUserConfig("WhenConnectedBluetoothName", ""));
        });

        [Fact]
        public void StatusTabFollowsTheBoard() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            string screen = phone.Print();
            Assert.Contains("TextView txtZhunZhiProtectiveAlarm 25.0℃ [Gray]", screen);
            Assert.Contains("TextView txt_AirPressure 0.50Bar [Gray]", screen);
            // Register values are in tenths: 312 in register 11 is shown as 31.2℃.
            phone.Do("board 11 312");
            phone.Do("board 23 1");
            phone.Do("board 28 2");
            screen = WaitFor(phone, "TextView txtQieGeProtectiveAlarm 31.2℃ [Orange]");
            Assert.Contains("ImageView imgQieGeWarn @drawable/baojing_open", screen);
            Assert.Contains("TextView txtSCan 12.0D [Red]", screen);
            phone.Do("board 24 3");
            // Register 24 set to 3 makes the ZhunZhi reading show -- instead of a value.
            WaitFor(phone, "TextView txtZhunZhiProtectiveAlarm -- [Gray]");
        });

        [Fact]
        public void CrossingTheThresholdsIsLoggedInColour() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            phone.Do("tab 1");
            WaitFor(phone, "切割保护镜温度正常：25℃ [Green]");
            // 550 tenths is logged as 55℃ in orange and 720 as 72℃ in red. Going back to 300 logs
            // a green normal entry. The logged ℃ values drop the decimal.
            phone.Do("board 11 550");
            WaitFor(phone, "切割保护镜温度预警：55℃ [Orange]");
            phone.Do("board 11 720");
            WaitFor(phone, "切割保护镜温度报警：72℃ [Red]");
            phone.Do("board 11 300");
            WaitFor(phone, "切割保护镜温度正常：30℃ [Green]");
            // Register 24 set to 4 logs the ZhunZhi lens as faulty, in dark gray, rather than a
            // temperature.
            phone.Do("board 24 4");
            WaitFor(phone, "准直保护镜温度故障 [DarkGray]");
        });

        [Fact]
        public void AlarmRemindsAndClearingWritesTheResetRegisters() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            phone.Do("tab 2");
            phone.Do("tap Rl_language");
            phone.Do("tap tv_en");
            phone.Do("tab 2");
            phone.Do("tap Rl_language");
            phone.Do("tap tv_cn");
            phone.Do("board 12 750");
            WaitFor(phone, "message: 准直保护镜温度：75℃");
            // The first dialog reports the alarm, and accepting it opens a second dialog asking
            // whether to clear.
            phone.Do("press positive");
            WaitFor(phone, "message: 是否清除当前报警？");
            phone.Do("press positive");
            ControllerBoard board = ControllerBoard.All[0];
            // Clearing is confirmed by the board receiving 1 in both registers 59 and 99.
            WaitUntil(() => board.Registers[59] == 1 && board.Registers[99] == 1);
            phone.Do("tab 1");
            WaitFor(phone, "报警信息已清零 [Gray]");
        });

        [Fact]
        public void DecliningToClearTheAlarmIsLogged() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            phone.Do("board 12 750");
            WaitFor(phone, "message: 准直保护镜温度：75℃");
            phone.Do("press positive");
            WaitFor(phone, "message: 是否清除当前报警？");
            phone.Do("press negative");
            phone.Do("tab 1");
            WaitFor(phone, "已取消报警信息清零 [Gray]");
            // Declining must leave the reset register untouched.
            Assert.Equal(0, ControllerBoard.All[0].Registers[59]);
        });

        [Fact]
        public void AlarmFlagsOfTheFirstReadAreLogged() => Run(() =>
        {
            // Set before the phone starts, so the flags are present in the first read. The test
            // expects both named alarms to be logged in red.
            ControllerBoard.All[0].Registers[22] = 0x0208;
            Phone.Phone phone = StartConnected();
            phone.Do("tab 1");
            WaitFor(phone, "TextView tv_LogContent 切割保护镜温度报警： [Red]");
            WaitFor(phone, "TextView tv_LogContent 光敏B超负峰值报警： [Red]");
        });

        [Fact]
        public void LostBoardClearsTheScreenAndReconnectsWhenBack() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            // Lets two seconds of normal reading pass before the board goes away.
            phone.Do("wait 2");
            phone.Do("board off");
            WaitUntil(() => Log.Contains("toast: 连接已断开，正在重新连接..."), 20);
            // Exactly one disconnect toast, however many reconnect attempts follow.
            Assert.Single(Log.Split('\n'), line => line.StartsWith("toast: 连接已断开"));
            string screen = WaitFor(phone, "TextView tv_title_left 已断开");
            Assert.Contains("TextView txtQieGeProtectiveAlarm -- [Gray]", screen);
            phone.Do("board on");
            // Reconnecting can take longer, hence the 10 second wait.
            WaitFor(phone, "TextView txtQieGeProtectiveAlarm 25.0℃", 10);
            WaitFor(phone, "TextView tv_title_left 已连接");
        });

        [Fact]
        public void NoReconnectionAfterAMinuteWithoutData() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            ControllerBoard board = ControllerBoard.All[0];
            // Reading is stopped first. The last-disconnect time is then set 61 seconds back, past
            // one minute.
            Constans.TaskReadDataIsStop = true;
            System.Threading.Thread.Sleep(1500);
            CuttingNotfyParsing.strBlueDisconnectLastDateTime = DateTime.Now.AddSeconds(-61).ToString();
            phone.Do("board off");
            WaitUntil(() => Constans.IsZhuDongDuanKai && Constans.IsLanYaJuLiDuanKai);
            phone.Do("board on");
            // Waits past the connect timeout, so any connection attempt would have finished before
            // asserting that none exists.
            System.Threading.Thread.Sleep(BluetoothGatt.ConnectTimeoutMs + 1000);
            Assert.Empty(board.Connections);
            Assert.False(Constans.IsConnection);
        });

        [Fact]
        public void AppEndsAfterSeventySecondsWithoutData() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            Constans.TaskReadDataIsStop = true;
            System.Threading.Thread.Sleep(1500);
            // 71 seconds back is past the seventy-second limit, so the disconnect ends the app
            // after the reconnect toast.
            CuttingNotfyParsing.strBlueDisconnectLastDateTime = DateTime.Now.AddSeconds(-71).ToString();
            phone.Do("board off");
            WaitUntil(() => phone.IsEnded);
            Assert.Contains("toast: 连接已断开，正在重新连接...", Log);
        });
    }
}
