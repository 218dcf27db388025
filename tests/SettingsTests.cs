/*
 * Drives each row of the settings tab: language, device and lens type, clearing alarms, the
 * password-protected factory, internal, advanced and clear-error screens, ruler zeroing and exit.
 * Results are checked three ways: the screen text, the controller board's registers, and
 * Config.xml read back from disk. Several dialogs ignore a confirm tap until they have read the
 * board. The tests first prove this through an error line in Log, then wait for the fields.
 */
using System.Diagnostics;
using System.IO;
using Android.Bluetooth;
using Android.Runtime;
using Android_Bluetooth.Code.Common;
using Android_Common;
using Android_Common.Model;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;
using static Android_SeriaPort.Tests.PhoneTests;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 设置选项卡上的各项
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Deserializes the file on every read, so asserts see what reached disk rather than
        /// App.config in memory.
        /// </summary>
        private static ConfigModel KeptConfig
        {
            get { return new ObjectSerialize<ConfigModel>(Path.Combine(AndroidHost.DataDir, "files", "Config.xml")).Deserialize(); }
        }

        [Fact]
        public void LanguageSwitchesKeepsAndRestartsTheMainScreen() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_language");
            // Choosing English keeps LanguageID 1 and brings back the main screen in English.
            string screen = phone.Do("tap tv_en");
            Assert.Contains("TabLayout tabLayout [Status] Alarm log Settings", screen);
            Assert.Equal(1, KeptConfig.LanguageID);
            phone.Do("tab 2");
            Assert.Contains("TextView tvLanuage English", phone.Do("tap Rl_language"));
            Assert.Contains("TabLayout tabLayout [运行状态] 报警记录 设置", phone.Do("tap tv_cn"));
            Assert.Equal(0, KeptConfig.LanguageID);
        });

        [Fact]
        public void DeviceAndLensTypesAreKeptAndShown() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_DeviceType");
            // Picking this option sets DeviceTypeID 1 with the RS name, and the lens type shown
            // changes to 远视 along with it.
            string screen = phone.Do("tap tvChooseFromAlbum");
            Assert.Contains("TextView tvDevice RS型", screen);
            Assert.Contains("TextView tvLensType 远视", screen);
            // The status tab's image follows the kept device type.
            Assert.Contains("ImageView imgType @drawable/rs_icon", phone.Do("tab 0"));
            Assert.Equal(1, KeptConfig.DeviceTypeID);
            phone.Do("tab 2");
            phone.Do("tap Rl_lens_type");
            // In this dialog tv_cn is the 近视 choice, kept as LensTypeID 0.
            Assert.Contains("TextView tvLensType 近视", phone.Do("tap tv_cn"));
            Assert.Equal(0, KeptConfig.LensTypeID);
        });

        [Fact]
        public void ClearAlarmWritesTheResetRegistersOrLogsTheCancel() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            ControllerBoard board = ControllerBoard.All[0];
            phone.Do("tab 2");
            phone.Do("tap Rl_Clear_Alarm");
            // Cancelling first and then confirming gives the log a cancel line and, later, a
            // cleared line.
            phone.Do("press negative");
            phone.Do("tap Rl_Clear_Alarm");
            phone.Do("press positive");
            // Confirming writes 1 to registers 59 and 99, the same pair the alarm dialog writes.
            WaitUntil(() => board.Registers[59] == 1 && board.Registers[99] == 1);
            phone.Do("tab 1");
            WaitFor(phone, "TextView tv_LogContent 报警已清除 [Gray]", 15);
            Assert.Contains("TextView tv_LogContent 已取消清除报警 [Gray]", phone.Print());
            Assert.Contains("toast: 报警已清除", Log);
            phone.Do("tab 2");
            phone.Do("tap Rl_Clear_Alarm");
            phone.Do("press positive");
            // The board is dropped right after confirming, so the write finds no connection and a
            // not-connected toast follows.
            phone.Do("board off");
            WaitUntil(() => Log.Contains("toast: 设备未连接"));
        });

        [Fact]
        public void FactorySettingsAskThePasswordAndWriteTheThresholds() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            ControllerBoard board = ControllerBoard.All[0];
            phone.Do("tab 2");
            phone.Do("tap Rl_factory_setting");
            // A wrong password shows the error and empties the field, leaving its hint in
            // brackets.
            phone.Do("type edit_pwd 12345678");
            string screen = phone.Do("tap btn_right");
            Assert.Contains("TextView tv_error 密码错误，请重新输入", screen);
            Assert.Contains("EditText edit_pwd (请输入密码)", screen);
            phone.Do("type edit_pwd 85225225");
            phone.Do("tap btn_right");
            // Tapped before the board values have loaded, the dialog does not respond, as the
            // error line in Log shows.
            phone.Do("tap bt_OK");
            WaitFor(phone, "EditText et_BluetoothName HYD-CUTTING-000001");
            Assert.Contains("error: bt_OK does not respond to a tap", Log);
            // Register 40 holds 700 and the field shows 70, so the field is in whole degrees and
            // the register in tenths.
            Assert.Contains("EditText et_QieGeProtectiveTemp_BaoJing 70", phone.Print());
            // A value that is not a number is refused with a toast, and register 40 keeps 700.
            phone.Do("type et_QieGeProtectiveTemp_BaoJing 6a");
            phone.Do("tap bt_OK");
            WaitUntil(() => Log.Contains("toast: 请输入有效的数字"));
            Assert.Equal(700, board.Registers[40]);
            phone.Do("type et_QieGeProtectiveTemp_BaoJing 65");
            phone.Do("type et_ZhunZhiProtectiveTemp_YuJing 45");
            // 65 and 45 are written as 650 to register 40 and 450 to register 48, and 650 is kept
            // in Config.xml.
            phone.Do("tap bt_OK");
            WaitFor(phone, "[MainActivity]", 10);
            Assert.Equal(650, board.Registers[40]);
            Assert.Equal(450, board.Registers[48]);
            Assert.Equal(650, KeptConfig.QieGeProtectiveTemp_BaoJing);
            Assert.Contains("toast: 保存成功", Log);
        });

        [Fact]
        public void FactoryBluetoothNameMustHaveEighteenCharacters() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            ControllerBoard board = ControllerBoard.All[0];
            phone.Do("tab 2");
            phone.Do("tap Rl_factory_setting");
            phone.Do("type edit_pwd 85225225");
            phone.Do("tap btn_right");
            WaitFor(phone, "EditText et_BluetoothName HYD-CUTTING-000001");
            // This name has 17 characters, one short, so it is refused; HYD-CUTTING-NEW001 has 18.
            phone.Do("type et_BluetoothName HYD-CUTTING-00001");
            phone.Do("tap bt_OK");
            Assert.Contains("toast: 蓝牙名称必须为18个字符", Log);
            phone.Do("type et_BluetoothName HYD-CUTTING-NEW001");
            phone.Do("tap bt_OK");
            WaitFor(phone, "[MainActivity]", 10);
            // After the write the board carries the new name, and the old scanned name now
            // resolves to the new one.
            Assert.Equal("HYD-CUTTING-NEW001", board.Name);
            Assert.Contains("toast: 蓝牙名称已修改，请重新连接", Log);
            Assert.Equal("HYD-CUTTING-NEW001", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000001"));
        });

        [Fact]
        public void FactoryBluetoothNameIsNotKeptWhenTheBoardIsLostBeforeTheWrite() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            phone.Do("tab 2");
            phone.Do("tap Rl_factory_setting");
            phone.Do("type edit_pwd 85225225");
            phone.Do("tap btn_right");
            WaitFor(phone, "EditText et_BluetoothName HYD-CUTTING-000001");
            phone.Do("type et_BluetoothName HYD-CUTTING-NEW001");
            phone.Do("tap bt_OK");
            // The board goes away right after the confirm tap, so the name in the config and the
            // name mapping must both stay as before.
            phone.Do("board off");
            WaitFor(phone, "[MainActivity]", 10);
            Assert.Equal("HYD-CUTTING-000001", App.config.BluetoothName);
            Assert.Equal("HYD-CUTTING-000001", CuttingNotfyParsing.CheckScanDeviceNameAndReturnNewBluetoothName("HYD-CUTTING-000001"));
        });

        [Fact]
        public void InternalSettingsOpenWithThePasswordAndReturn() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_internal_setting");
            phone.Do("type edit_pwd 85225225");
            Assert.Contains("[InternalActivity]", phone.Do("tap btn_right"));
            // bt_SetingReturn leaves the internal screen for the main screen.
            Assert.Contains("[MainActivity]", phone.Do("tap bt_SetingReturn"));
        });

        [Fact]
        public void AWrongPasswordIsAskedForAgain() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_internal_setting");
            phone.Do("type edit_pwd 12345678");
            phone.Do("tap btn_right");
            // btn_left dismisses the error, and opening the dialog again shows an empty password
            // field.
            phone.Do("tap btn_left");
            Assert.Contains("EditText edit_pwd (请输入密码)", phone.Do("tap Rl_internal_setting"));
            phone.Do("type edit_pwd 85225225");
            Assert.Contains("[InternalActivity]", phone.Do("tap btn_right"));
            phone.Do("tap bt_SetingReturn");
            phone.Do("tap Rl_Manufacturer_Advanced_Settings");
            phone.Do("type edit_pwd3 12345678");
            phone.Do("tap btn_right");
            phone.Do("tap btn_left");
            // The advanced settings dialog behaves the same way, checked here through its
            // reburning row.
            Assert.Contains("EditText edit_pwd3", phone.Do("tap rl_ReburningTheBoardProgram"));
        });

        [Fact]
        public void AdvancedSettingsWriteTheCoefficients() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            ControllerBoard board = ControllerBoard.All[0];
            phone.Do("tab 2");
            phone.Do("tap Rl_Manufacturer_Advanced_Settings");
            phone.Do("type edit_pwd3 68531046");
            phone.Do("tap btn_right");
            phone.Do("tap bt_IntSetingOK");
            WaitFor(phone, "EditText et_TemperatureCoefficientCuttingProtectiveMirror 1.00");
            // As on the factory screen, the early confirm tap is ignored until the coefficients
            // have loaded.
            Assert.Contains("error: bt_IntSetingOK does not respond to a tap", Log);
            Assert.Contains("EditText et_Basic_value_of_pollution_coefficient 20.00", phone.Print());
            // Giving no value after the field name empties the field, and an empty field is
            // refused as not a number.
            phone.Do("type et_TemperatureCoefficientCuttingProtectiveMirror");
            phone.Do("tap bt_IntSetingOK");
            WaitUntil(() => Log.Contains("toast: 请输入有效的数字"));
            phone.Do("type et_TemperatureCoefficientCuttingProtectiveMirror 1.25");
            phone.Do("type et_Basic_value_of_pollution_coefficient 22.5");
            phone.Do("tap bt_IntSetingOK");
            WaitFor(phone, "[MainActivity]");
            // 1.25 becomes 125 in register 60 (hundredths) and 22.5 becomes 225 in register 77
            // (tenths). Register 61, left alone, stays 100.
            Assert.Equal(125, board.Registers[60]);
            Assert.Equal(225, board.Registers[77]);
            Assert.Equal(100, board.Registers[61]);
        });

        [Fact]
        public void ClearErrorFlagsShowTheBoardsAndWriteAChange() => Run(() =>
        {
            ControllerBoard board = ControllerBoard.All[0];
            // Zeroed before the phone starts, so the first read already has it. The dialog then
            // shows QieGe checked and ZhunZhi unchecked.
            board.Registers[79] = 0;
            Phone.Phone phone = StartConnected();
            phone.Do("tab 2");
            phone.Do("tap Rl_clearError_setting");
            phone.Do("type edit_pwd 85225225");
            string screen = phone.Do("tap btn_right");
            Assert.Contains("CheckBox QieGeBaoHuJingBaoJing [x]", screen);
            Assert.Contains("CheckBox ZhunZhiBaoHuJingBaojing [ ]", screen);
            // After the check command on the QieGe box, confirming leaves registers 78 and 79 both
            // at 0.
            phone.Do("check QieGeBaoHuJingBaoJing");
            phone.Do("tap bt_setClearOK");
            WaitFor(phone, "[MainActivity]");
            Assert.Equal(0, board.Registers[78]);
            Assert.Equal(0, board.Registers[79]);
        });

        [Fact]
        public void RulerZeroWritesTheCorrectionRegister() => Run(() =>
        {
            Phone.Phone phone = StartConnected();
            phone.Do("tab 2");
            Stopwatch watch = Stopwatch.StartNew();
            phone.Do("tap Rl_Ruler");
            // Zeroing must not hold the tap: the tap returns within 3 s, while the register write
            // and the toast come later.
            Assert.True(watch.Elapsed.TotalSeconds < 3, "the tap held the screen");
            WaitUntil(() => ControllerBoard.All[0].Registers[56] == 1);
            WaitUntil(() => Log.Contains("toast: 电子尺归零完成"));
        });

        [Fact]
        public void RulerZeroNeedsAConnection() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_Ruler");
            // Without a connected board, the tap gives the not-connected toast.
            Assert.Contains("toast: 设备未连接", Log);
        });

        [Fact]
        public void ExitEndsTheApp() => Run(() =>
        {
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            // Exit closes the screens, so Do reports no app and the phone counts as ended.
            Assert.Contains("(no app on screen)", phone.Do("tap Rl_Exit"));
            Assert.True(phone.IsEnded);
        });
    }
}
