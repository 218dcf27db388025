/*
 * Activity for viewing and editing four protective-temperature thresholds (alarm and warning, for
 * cutting and collimation) and the device's Bluetooth name. On open it raises the shared
 * Constans.RealAll flag and polls every 200 ms until other code clears it, then fills the fields
 * from App.config and enables the save button. Saving runs on a background task: it validates the
 * input, sometimes writes a device class, writes the name, and sends each changed temperature with
 * pauses between writes. It then either disconnects Bluetooth after a rename or serializes the
 * config, and finishes. Constans.TaskReadDataIsStop, RealAll and IsSelfUpdateFirst are shared
 * flags set at each step.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android_Bluetooth;
using Android_Bluetooth.Code.Common;
using Android_Common;
using Android_SeriaPort.Code;
using Android_SeriaPort.Code.MyControl;
using Android_SeriaPort.Code.MyReceiver;
using System;
using System.Threading.Tasks;
namespace Android_SeriaPort
{
    /// <summary>
    /// 工厂模式。
    /// </summary>
    [Activity(Label = "FactoryActivity", Theme = "@style/NoTitleTheme")]
    public class FactoryActivity : BaseActivity
    {
        private BlueReceiver blueReceiver;
        /// <summary>
        /// 确认按钮。
        /// </summary>
        private Button bt_OK;
        /// <summary>
        /// 消除报警按钮。
        /// </summary>
        private Button bt_Clear_alarm;
        /// <summary>
        /// 切割保护温度-报警值。
        /// </summary>
        private EditText et_QieGeProtectiveTemp_BaoJing;
        /// <summary>
        /// 准直保护温度-报警值。
        /// </summary>
        private EditText et_ZhunZhiProtectiveTemp_BaoJing;
        /// <summary>
        /// 切割保护温度-预警值。
        /// </summary>
        private EditText et_QieGeProtectiveTemp_YuJing;
        /// <summary>
        /// 准直保护温度-预警值。
        /// </summary>
        private EditText et_ZhunZhiProtectiveTemp_YuJing;
        /// <summary>
        /// 蓝牙名称。
        /// </summary>
        private EditText et_BluetoothName;
        /// <summary>
        /// 构造函数。
        /// </summary>
        public FactoryActivity() : base(Resource.Layout.Activity_FactoryActivity)
        {

        }
        /// <summary>
        /// 初始化界面。
        /// </summary>
        public override void InitUI()
        {
            // This field is the button Bt_OK_Click later enables, disables and relabels, so it
            // must be assigned before any save runs.
            bt_OK = FindViewById<Button>(Resource.Id.bt_OK);
            bt_OK.Enabled = false;//读取完成后才能保存
            Task.Run(async () =>
            {
                // RealAll is raised and the loop below waits until some other code sets it back to
                // false. The form is filled only after that, so there is no timeout: if the flag
                // is never cleared, the fields stay empty and the button stays disabled.
                Constans.RealAll = true;
                Constans.TaskReadDataIsStop = false;
                while (Constans.RealAll)
                {
                    await Task.Delay(200);
                }
                Constans.RealAll = false;
                Constans.TaskReadDataIsStop = true;
                // The wait runs on a pool thread, so all view lookups and updates are marshalled
                // back to the UI thread.
                RunOnUiThread(() =>
                {
                    TitleBar TitlebarFactory = FindViewById<TitleBar>(Resource.Id.Titlebar_Factory);
                    TitlebarFactory.setTitle(Resource.String.String_FactorySet);

                    // The left button and icon offer connect or disconnect depending on the
                    // current connection state, and the right button text changes with it.
                    if (!Constans.IsConnection)
                    {
                        ///左边按钮显示
                        TitlebarFactory.setLeftBtnText(Resource.String.String_Connect, true);
                        TitlebarFactory.setLeftImage(Resource.Mipmap.Image_CunShu);
                        TitlebarFactory.setRightBtnText(Resource.String.String_Setting);
                    }
                    else
                    {
                        TitlebarFactory.setLeftBtnText(Resource.String.String_DisConnect, true);
                        TitlebarFactory.setLeftImage(Resource.Mipmap.Image_DisConnectCunShu);
                        TitlebarFactory.setRightBtnText(Resource.String.String_Factory);
                    }

                    //切割保护温度-报警值。
                    et_QieGeProtectiveTemp_BaoJing = FindViewById<EditText>(Resource.Id.et_QieGeProtectiveTemp_BaoJing);
                    //准直保护温度-报警值。
                    et_ZhunZhiProtectiveTemp_BaoJing = FindViewById<EditText>(Resource.Id.et_ZhunZhiProtectiveTemp_BaoJing);
                    //切割保护温度-预警值。
                    et_QieGeProtectiveTemp_YuJing = FindViewById<EditText>(Resource.Id.et_QieGeProtectiveTemp_YuJing);
                    //准直保护温度-预警值。
                    et_ZhunZhiProtectiveTemp_YuJing = FindViewById<EditText>(Resource.Id.et_ZhunZhiProtectiveTemp_YuJing);
                    // Stored values are divided by 10 for display. Convert.ToInt32 rounds to even
                    // on halves, so a stored 355 gives 35.5, which shows as 36.
                    et_QieGeProtectiveTemp_BaoJing.Text = Convert.ToInt32(Convert.ToSingle(App.config.QieGeProtectiveTemp_BaoJing.ToString()) / 10).ToString();
                    et_ZhunZhiProtectiveTemp_BaoJing.Text = Convert.ToInt32(Convert.ToSingle(App.config.ZhunZhiProtectiveTemp_BaoJing.ToString()) / 10).ToString();
                    et_QieGeProtectiveTemp_YuJing.Text = Convert.ToInt32(Convert.ToSingle(App.config.QieGeProtectiveTemp_YuJing.ToString()) / 10).ToString();
                    et_ZhunZhiProtectiveTemp_YuJing.Text = Convert.ToInt32(Convert.ToSingle(App.config.ZhunZhiProtectiveTemp_YuJing.ToString()) / 10).ToString();
                    //蓝牙名称。
                    et_BluetoothName = FindViewById<EditText>(Resource.Id.et_BluetoothName);
                    // The current name is set both as hint and as text. The hint stays visible if
                    // the user clears the field.
                    et_BluetoothName.Hint = App.config.BluetoothName;
                    et_BluetoothName.Text = App.config.BluetoothName;
                    // The button is enabled only here, once every field has been populated from
                    // the config.
                    bt_OK.Enabled = true;
                });
            });
        }
        /// <summary>
        /// 初始化广播。
        /// </summary>
        public override void InitBroadcast()
        {

        }
        /// <summary>
        /// 销毁此活动。
        /// </summary>
        protected override void OnDestroy()
        {
            // Resets the read-stop flag to false on destroy. The return button and both save
            // outcomes leave it at the same value.
            Constans.TaskReadDataIsStop = false;
            base.OnDestroy();
        }
        /// <summary>
        /// 初始化事件。
        /// </summary>
        public override void InitEvent()
        {
            // This local shadows the field but finds the same view by id. Only click handlers are
            // attached here.
            Button bt_OK = FindViewById<Button>(Resource.Id.bt_OK);
            bt_OK.Click += Bt_OK_Click;

            Button bt_SetingReturn = FindViewById<Button>(Resource.Id.bt_SetingReturn);
            bt_SetingReturn.Click += Bt_SetingReturn_Click;
        }
        /// <summary>
        /// 返回按钮单击。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">事件参数。</param>
        private void Bt_SetingReturn_Click(object sender, EventArgs e)
        {
            // Resets the read-stop flag before closing, matching OnDestroy.
            Constans.TaskReadDataIsStop = false;
            Finish();
        }
        /// <summary>
        /// 确认按钮单击。
        /// </summary>
        /// <param name="sender">发送者。</param>
        /// <param name="e">事件参数。</param>
        private void Bt_OK_Click(object sender, EventArgs e)
        {
            // Nothing is validated or written unless a device is connected. Otherwise only a toast
            // is shown.
            if (Constans.IsConnection)
            {
                // Raised before the background writes start. Every exit path below, except the two
                // validation returns, sets it back to false.
                Constans.TaskReadDataIsStop = true;
                Task.Run(async () =>
                {
                    // Posted to the UI thread without waiting, so the validation below may run
                    // before the button is actually disabled.
                    RunOnUiThread(() =>
                    {
                        bt_OK.Enabled = false;
                        bt_OK.Text = GetString(Resource.String.String_SaveingText);
                        Toast.MakeText(this, GetString(Resource.String.String_SaveingText), ToastLength.Short).Show();
                    });
                    // The name must be exactly 18 characters. Any other length re-enables the
                    // button and aborts before anything is written.
                    if (et_BluetoothName.Text.Length != 18)
                    {
                        RunOnUiThread(() =>
                        {
                            bt_OK.Enabled = true;
                            bt_OK.Text = GetString(Resource.String.String_Save);
                            Toast.MakeText(this, GetString(Resource.String.String_BluetoothNameErro), ToastLength.Short).Show();
                        });
                        return;
                    }
                    // All four fields must parse as int before anything is sent. This keeps the
                    // later Convert.ToInt32 calls from throwing on text input.
                    if (!int.TryParse(et_QieGeProtectiveTemp_BaoJing.Text, out _) || !int.TryParse(et_QieGeProtectiveTemp_YuJing.Text, out _)
                        || !int.TryParse(et_ZhunZhiProtectiveTemp_BaoJing.Text, out _) || !int.TryParse(et_ZhunZhiProtectiveTemp_YuJing.Text, out _))
                    {
                        RunOnUiThread(() =>
                        {
                            bt_OK.Enabled = true;
                            bt_OK.Text = GetString(Resource.String.String_Save);
                            Toast.MakeText(this, GetString(Resource.String.String_NumberErro), ToastLength.Short).Show();
                        });
                        return;
                    }
                    // Dots, commas and a fixed marker text are stripped before the version is
                    // parsed. For example, "3.5.0" becomes "350", which meets the 350 threshold
                    // below.
                    string cardVersion = Android_Common.App.config.CardVersion.Replace(".", "").Replace(",", "").Replace("型号错误", "");
                    int ver = Convert.ToInt32(cardVersion);
                    // The device class is written only when the configured class id is not 1 and
                    // the version is at least 350. The payload is the board class id followed by
                    // 1.
                    if (Android_Common.App.config.DeviceClassID != 1 && ver >= 350)
                    {
                        byte[] data_DeviceClass = new byte[2];
                        data_DeviceClass[0] = (byte)Android_Common.App.config.DeviceBoardClassID;
                        data_DeviceClass[1] = 1;
                        // Sent twice with a 500 ms pause after each write.
                        Constans.Manage.WriteFlashDeviceClass(data_DeviceClass);
                        await Task.Delay(500);
                        Constans.Manage.WriteFlashDeviceClass(data_DeviceClass);
                        await Task.Delay(500);
                    }

                    // A one-second pause separates the class write from the name write.
                    await Task.Delay(1000);
                    bool isChangeBluetoothName = false;
                    // The name is written only if it differs from the configured one.
                    if (App.config.BluetoothName != et_BluetoothName.Text)
                    {
                        // The name is written twice. Only the second call's result decides
                        // isChangeBluetoothName.
                        isChangeBluetoothName = Constans.Manage.WriteBluetoothName(et_BluetoothName.Text);
                        await Task.Delay(1000);
                        //确保写入成功
                        isChangeBluetoothName = Constans.Manage.WriteBluetoothName(et_BluetoothName.Text);
                        await Task.Delay(1000);

                        //写入成功才更新配置文件中的蓝牙名称
                        if (isChangeBluetoothName)
                        {
                            // Updated in memory only on a successful write. The name previously
                            // stored under "WhenConnectedBluetoothName" is passed along with the
                            // new name to SaveAllBluetoothNameInfo.
                            App.config.BluetoothName = et_BluetoothName.Text;
                            //保存蓝牙名称到配置文件、
                            string cBluetoothName = SaveReadUserConfig.ReadUserConfig("WhenConnectedBluetoothName", "");
                            CuttingNotfyParsing.SaveAllBluetoothNameInfo(cBluetoothName,et_BluetoothName.Text);
                        }
                    }

                    //切割保护温度-报警值。
                    int QieGeProtectiveTemp_BaoJing = Convert.ToInt32(et_QieGeProtectiveTemp_BaoJing.Text) * 10;
                    if (QieGeProtectiveTemp_BaoJing != App.config.QieGeProtectiveTemp_BaoJing)
                    {
                        // Each write is followed by a one-second pause before the next
                        // instruction, so saving all four thresholds adds four seconds.
                        Constans.Manage.Write((byte)InstructionName.QueGeBaoHuWenDuBaoJing, QieGeProtectiveTemp_BaoJing);
                        App.AddRecprLog(GetString(Resource.String.String_QueGeBaoHuWenDuBaoJing) + et_QieGeProtectiveTemp_BaoJing.Text, Android.Graphics.Color.Gray);
                        await Task.Delay(1000);
                    }
                    //切割保护温度-预警值。
                    int QieGeProtectiveTemp_YuJing = Convert.ToInt32(et_QieGeProtectiveTemp_YuJing.Text) * 10;
                    if (QieGeProtectiveTemp_YuJing != App.config.QieGeProtectiveTemp_YuJing)
                    {
                        Constans.Manage.Write((byte)InstructionName.QueGeBaoHuWenDuYuJing, QieGeProtectiveTemp_YuJing);
                        App.AddRecprLog(GetString(Resource.String.String_QueGeBaoHuWenDuYuJing) + et_QieGeProtectiveTemp_YuJing.Text, Android.Graphics.Color.Gray);
                        await Task.Delay(1000);
                    }

                    //准直保护温度-报警值。
                    int ZhunZhiProtectiveTemp_BaoJing = Convert.ToInt32(et_ZhunZhiProtectiveTemp_BaoJing.Text) * 10;
                    if (ZhunZhiProtectiveTemp_BaoJing != App.config.ZhunZhiProtectiveTemp_BaoJing)
                    {
                        Constans.Manage.Write((byte)InstructionName.ZhunZhiBaoHuWenDuBaoJing, ZhunZhiProtectiveTemp_BaoJing);
                        App.AddRecprLog(GetString(Resource.String.String_ZhunZhiBaoHuWenDuBaoJing) + et_ZhunZhiProtectiveTemp_BaoJing.Text, Android.Graphics.Color.Gray);
                        await Task.Delay(1000);
                    }

                    //准直保护温度-预警值。
                    int ZhunZhiProtectiveTemp_YuJing = Convert.ToInt32(et_ZhunZhiProtectiveTemp_YuJing.Text) * 10;
                    if (ZhunZhiProtectiveTemp_YuJing != App.config.ZhunZhiProtectiveTemp_YuJing)
                    {
                        Constans.Manage.Write((byte)InstructionName.ZhunZhiBaoHuWenDuYuJing, ZhunZhiProtectiveTemp_YuJing);
                        App.AddRecprLog(GetString(Resource.String.String_ZhunZhiBaoHuWenDuYuJing) + et_ZhunZhiProtectiveTemp_YuJing.Text, Android.Graphics.Color.Gray);
                        // The settings-success log entry is added only when the collimation
                        // warning value changed.
                        App.AddRecprLog(GetString(Resource.String.String_SheZhiChengGong), Android.Graphics.Color.Gray);
                        await Task.Delay(1000);
                    }
                    // A successful rename ends with a disconnect instead of saving the config
                    // file. In this branch the new temperature values are not copied into
                    // App.config.
                    if (isChangeBluetoothName)
                    {
                        // The active-disconnect flag is set before Disconnect is called, and the
                        // remote device is then cleared.
                        Constans.IsZhuDongDuanKai = true;
                        //修改成功主动断开蓝牙
                        Constans.BluetoothGatt.Disconnect();
                        Constans.RemoteBluetoothDevice = null;
                        await Task.Delay(1000);
                        // RealAll is raised again so the next screen repeats the full read.
                        Constans.RealAll = true;
                        RunOnUiThread(() =>
                        {
                            bt_OK.Enabled = true;
                            bt_OK.Text = GetString(Resource.String.String_Save);
                            App.AddRecprLog(GetString(Resource.String.String_SaveSuccess), Android.Graphics.Color.Gray);
                            Toast.MakeText(this, GetString(Resource.String.String_BluetoothRestart), ToastLength.Short).Show();
                            // The flags are reset on the UI thread just before Finish, and
                            // IsSelfUpdateFirst is set.
                            Constans.TaskReadDataIsStop = false;
                            Constans.RealAll = true;
                            Constans.IsSelfUpdateFirst = true;
                            Finish();
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            bt_OK.Enabled = true;
                            Constans.TaskReadDataIsStop = false;
                            bt_OK.Text = GetString(Resource.String.String_Save);
                            App.AddRecprLog(GetString(Resource.String.String_SaveSuccess), Android.Graphics.Color.Gray);
                            Constans.RealAll = true;
                            Toast.MakeText(this, GetString(Resource.String.String_SaveSuccessToast), ToastLength.Short).Show();

                            // If no config is loaded, a fresh one is created so the new thresholds
                            // can still be stored.
                            if (App.config == null)
                            {
                                App.config = new Android_Common.Model.ConfigModel();
                            }

                            // The scaled values are copied into the config before it is serialized
                            // to App.AppConfigPath. The displayed values on the next open are
                            // derived from these numbers.
                            App.config.QieGeProtectiveTemp_BaoJing = QieGeProtectiveTemp_BaoJing;
                            App.config.QieGeProtectiveTemp_YuJing = QieGeProtectiveTemp_YuJing;
                            App.config.ZhunZhiProtectiveTemp_BaoJing = ZhunZhiProtectiveTemp_BaoJing;
                            App.config.ZhunZhiProtectiveTemp_YuJing = ZhunZhiProtectiveTemp_YuJing;

                            ObjectSerialize<Android_Common.Model.ConfigModel> objectSerializeConfig = new ObjectSerialize<Android_Common.Model.ConfigModel>(App.AppConfigPath);
                            objectSerializeConfig.Serialize(App.config);

                            Constans.TaskReadDataIsStop = false;
                            Constans.RealAll = true;
                            Constans.IsSelfUpdateFirst = true;
                            Finish();
                        });
                    }
                });
            }
            else
            {
                // Shown when Bt_OK_Click runs with no connection. No field is validated and
                // nothing is written.
                Toast.MakeText(this, GetString(Resource.String.String_NotConnect), ToastLength.Short).Show();
            }
        }
    }
}
