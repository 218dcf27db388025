/*
 * Tests of the Bluetooth part against the simulated boards in ControllerBoard.All, with each test
 * body wrapped in Run. Connect is the shared setup. It points AndroidHost at a fresh temporary
 * data directory, replaces App.config and Constans.Manage, and connects to the first board. It
 * then starts the reading service and returns only once Constans.RealAll has dropped, so a full
 * read has run. Tests then change board registers or call Manage, and use WaitUntil to wait for
 * the result in the received data, in App.config or on the board. The last test needs no board and
 * checks the stored map of renamed Bluetooth names.
 */
using System;
using System.IO;
using Android.App;
using Android.Bluetooth;
using Android.Runtime;
using Android_Bluetooth;
using Android_Bluetooth.Code;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Code.Model;
using Android_Common;
using Android_Common.Model;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 蓝牙部分：Manage 连接替身主板，回调拼帧交给解析，读取服务每秒读取
    /// </summary>
    public class BluetoothTests
    {
        /// <summary>
        /// 像应用那样连接第一块主板并开始读取，等第一次全部读取完成
        /// </summary>
        internal static ControllerBoard Connect()
        {
            // A new directory per call, so nothing saved under an earlier test's directory is seen
            // here.
            AndroidHost.DataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(AndroidHost.DataDir);
            App.config = new ConfigModel();
            Constans.Manage = new Manage(new Activity());
            ControllerBoard board = ControllerBoard.All[0];
            // Fails the test at once if the board refuses the connection, instead of timing out
            // later in WaitUntil.
            Assert.True(Constans.Manage.ConnectDevice(board.Address));
            MyBlueToothService.StartReadData();
            // RealAll is treated as the flag of a pending full read; once it clears, the first
            // full read, which fills App.config, has finished.
            WaitUntil(() => !Constans.RealAll);
            return board;
        }

        [Fact]
        public void RegularReadRaisesTheBoardsTemperaturesAndStatuses() => Run(() =>
        {
            ControllerBoard board = Connect();
            SeialPortData last = null;
            // Subscribed after Connect, so only reads made after the first full one reach last.
            Constans.BluetoothEvent.msgEventBlueReceiveData += data => last = data;
            board.Registers[11] = 312;
            board.Registers[23] = 2;
            // Register 11 holds tenths of a degree: 312 reads as 31.2. A read already under way
            // may still carry the old value, so this waits for one that shows the new value
            // instead of taking the first event.
            WaitUntil(() => last != null && last.QieGeBaohuTemperature == 31.2f);
            Assert.Equal(SeialPortData.TemperatureAlarmStatus.开启2, last.IsQieGeProtectiveAlarm);
            // These two values are not set here; they come from the board's registers as they
            // stand after Connect.
            Assert.Equal(25.0f, last.ZhunZhiBaohuTemperature);
            Assert.Equal(0.5f, last.Internal_AirPressureValue);
            Assert.True(Constans.IsConnection);
        });

        [Fact]
        public void FirstFullReadFillsTheConfig() => Run(() =>
        {
            // The registers are set before Connect, so the first full read that Connect waits for
            // already carries them into App.config.
            ControllerBoard board = ControllerBoard.All[0];
            board.Registers[40] = 650;
            board.Registers[48] = 450;
            board.Registers[88] = 5;
            Connect();
            Assert.Equal(650, App.config.QieGeProtectiveTemp_BaoJing);
            Assert.Equal(450, App.config.ZhunZhiProtectiveTemp_YuJing);
            // Name and card version are not set here; they are the values the first simulated
            // board reports.
            Assert.Equal("HYD-CUTTING-000001", App.config.BluetoothName);
            Assert.Equal("3.5.1", App.config.CardVersion);
            Assert.Equal(5, App.config.ShangCiShengJiChengGongXuHao);
            Assert.True(Constans.IsFirstReadOver);
        });

        [Fact]
        public void DisconnectEndsTheConnection() => Run(() =>
        {
            ControllerBoard board = Connect();
            // Disconnect returns at once, so the connection flag is waited for and the board's
            // connection list is checked only afterwards.
            Assert.True(Constans.Manage.Disconnect());
            WaitUntil(() => !Constans.IsConnection);
            Assert.Empty(board.Connections);
        });

        [Fact]
        public void BondedBoardIsFoundByItsServiceAndTheTestConnectionClosed() => Run(() =>
        {
            AndroidHost.DataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(AndroidHost.DataDir);
            ControllerBoard board = ControllerBoard.All[0];
            // Uses a local Manage and leaves Constans.Manage and App.config as they are.
            Manage manage = new Manage(new Activity());
            Assert.True(manage.IsSupportBluetooth());
            // Registers the board as bonded so TestBondConnection has a device to try.
            BluetoothAdapter.DefaultAdapter.BondedDevices.Add(BluetoothAdapter.DefaultAdapter.GetRemoteDevice(board.Address));
            Assert.True(manage.TestBondConnection());
            // The board must end with no connections: the test connection opened by
            // TestBondConnection is closed again.
            WaitUntil(() => board.Connections.Length == 0);
        });

        [Fact]
        public void WriteChangesARegisterAndTheNextReadShowsIt() => Run(() =>
        {
            ControllerBoard board = Connect();
            // The write lands in register 40, the same register the first full read maps to
            // QieGeProtectiveTemp_BaoJing.
            Constans.Manage.Write((byte)InstructionName.QueGeBaoHuWenDuBaoJing, 650);
            WaitUntil(() => board.Registers[40] == 650);
            // Setting RealAll asks for another full read; when it clears, App.config has been
            // refilled from the board.
            Constans.RealAll = true;
            WaitUntil(() => !Constans.RealAll);
            Assert.Equal(650, App.config.QieGeProtectiveTemp_BaoJing);
        });

        [Fact]
        public void RenamedBoardIsFoundUnderItsNewestName() => Run(() =>
        {
            AndroidHost.DataDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(AndroidHost.DataDir);
            // The map is kept in user config as "old:new;" pairs, as the next assertion shows for
            // a board mapped to itself.
            CuttingNotfyParsing.SaveAllBluetoothNameInfo("HYD-CUTTING-000003", "HYD-CUTTING-000003");
            Assert.Equal("HYD-CUTTING-000003:HYD-CUTTING-000003;", SaveReadUserConfig.ReadUserConfig("AllBluetoothNameInfo", ""));
            CuttingNotfyParsing.SaveAllBluetoothNameInfo("HYD-CUTTING-000001", "HYD-CUTTING-NEW001");
            Assert.Equal("HYD-CUTTING-NEW001", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000001"));
            CuttingNotfyParsing.SaveAllBluetoothNameInfo("HYD-CUTTING-NEW001", "HYD-CUTTING-NEW002");
            // Renames chain: 000001 became NEW001 and then NEW002, and a lookup by the first name
            // follows to the newest one.
            Assert.Equal("HYD-CUTTING-NEW002", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000001"));
            // A name that was never saved gives an empty string.
            Assert.Equal("", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000002"));
            CuttingNotfyParsing.SaveAllBluetoothNameInfo("HYD-CUTTING-000003", "HYD-CUTTING-NEW003");
            Assert.Equal("HYD-CUTTING-NEW003", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000003"));
            // Renaming 000003 again replaces its entry and leaves the 000001 chain as it was.
            Assert.Equal("HYD-CUTTING-NEW002", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000001"));
        });
    }
}
