/*
 * Uploads a bundled firmware image for a chosen board version and tracks its progress. InitUI
 * fills the version spinner with four entries and restores the last packet count, percentage and
 * package type from SaveReadUserConfig into the static BlueUpdateHYD fields and the labels. The
 * burn handler reads the selected version's .bin asset, starts two timers and runs
 * BlueUpdateHYD.YmodemUpdateFile in the background. The 500 ms timer copies BlueUpdateHYD's
 * progress into the labels. The 1 s timer waits for 100 percent with UpdateSucessed equal to "1",
 * then drops the Bluetooth connection and calls FinishAffinity. Progress is shown only while the
 * spinner's version matches the stored package type.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android_Bluetooth;
using Android_Bluetooth.Code;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Code.Callback;
using Android_Common;
using Android_SeriaPort.Code.MyAdapter;
using static Android_Common.App;

namespace Android_SeriaPort
{
    [Activity(Label = "UpdateBoardProgramActivity", Theme = "@style/NoTitleTheme")]
    public class UpdateBoardProgramActivity : BaseActivity
    {
        /// <summary>
        /// Both timers are created on each burn attempt and fire on thread-pool threads, so their
        /// handlers marshal label changes onto the UI thread.
        /// </summary>
        private System.Timers.Timer timerUpdatePercent;
        private System.Timers.Timer timerUpdatePercentEnd;
        private Button bt_Confirm_Burning_OK, bt_IntSetingReturn, bt_Confirm_Clear_LastData;
        private EditText et_TemperatureCoefficientCuttingProtectiveMirror, et_BoardUpdateIntroduct;
        private Spinner sp_BoardNumber;
        private TextView boardNumberView, et_BurningSchedule, et_SendPackgeCount;
        private ArrayAdapter<string> sp_BoardNumber_Infos;
        /// <summary>
        /// Holds the text returned by the last upload task.
        /// </summary>
        private string str_Message_YmodemUpdateFile = "";
        public UpdateBoardProgramActivity()
            : base(Resource.Layout.UpdateBoardProgramActivity)
        {
        }
        public override void InitBroadcast()
        {
        }

        public override void InitEvent()
        {
            bt_Confirm_Burning_OK.Click += bt_Confirm_Burning_OK_Click;
            bt_Confirm_Clear_LastData.Click += bt_Confirm_Clear_LastData_Click;
        }

        public override void InitUI()
        {
            bt_Confirm_Burning_OK= FindViewById<Button>(Resource.Id.bt_Confirm_Burning_OK);
            bt_Confirm_Clear_LastData= FindViewById<Button>(Resource.Id.bt_Confirm_Clear_LastData);
             bt_IntSetingReturn = FindViewById<Button>(Resource.Id.bt_IntSetingReturn);
            sp_BoardNumber = FindViewById<Spinner>(Resource.Id.sp_BoardNumber);
            // The order of the entries matters: BoardNumberSelectedEvent picks each description by
            // row, and ArrayAdapter reports a row's position as its id.
            sp_BoardNumber_Infos = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            sp_BoardNumber_Infos.Add(GetString(Resource.String.ID_SmallVersion));
            sp_BoardNumber_Infos.Add(GetString(Resource.String.ID_MediumVersion));
            sp_BoardNumber_Infos.Add(GetString(Resource.String.ID_LastVersion));
            sp_BoardNumber_Infos.Add(GetString(Resource.String.ID_BigVersion));
            sp_BoardNumber.Adapter = sp_BoardNumber_Infos;
            sp_BoardNumber.ItemSelected += BoardNumberSelectedEvent;

            boardNumberView= FindViewById<TextView>(Resource.Id.et_BoardNumber);
            et_BoardUpdateIntroduct = FindViewById<EditText>(Resource.Id.et_BoardUpdateIntroduct);
            et_BoardUpdateIntroduct.Text = GetString(Resource.String.ID_update_SmallDescription);
            string st_SendPackgeCount = SaveReadUserConfig.ReadUserConfig("LastSendPackgeCount", "");
            int i_SendPackgeCount = 0;
            if (!string.IsNullOrEmpty(st_SendPackgeCount))
            {
                i_SendPackgeCount = Convert.ToInt32(st_SendPackgeCount);
                BlueUpdateHYD.LastSendPackgeCount = i_SendPackgeCount;
            }
            et_SendPackgeCount = FindViewById<TextView>(Resource.Id.et_SendPackgeCount);
            et_SendPackgeCount.Text = i_SendPackgeCount.ToString();
            string st_UpdatePercentt = SaveReadUserConfig.ReadUserConfig("LastUpdatePercent", "");
            double d_UpdatePercentt = 0;
            if (!string.IsNullOrEmpty(st_UpdatePercentt))
            {
                d_UpdatePercentt = Convert.ToDouble(st_UpdatePercentt);
                BlueUpdateHYD.UpdatePercent = d_UpdatePercentt;
            }
            et_BurningSchedule = FindViewById<TextView>(Resource.Id.et_BurningSchedule);
            et_BurningSchedule.Text = d_UpdatePercentt + "%";
            // The label caps at 100%, so a stored 100.4 is shown as "100%".
            if (d_UpdatePercentt >=100)
            {
                et_BurningSchedule.Text = "100%";
            }
            string st_SendPackgeType = SaveReadUserConfig.ReadUserConfig("SendPackgeType", "");
            if (!string.IsNullOrEmpty(st_SendPackgeType))
            {
                BlueUpdateHYD.SendPackgeType = st_SendPackgeType;
            }

            // Attaches the return handler through a posted UI-thread callback, so it becomes
            // active only after InitUI has returned.
            Task.Run(async () =>
            {
                this.RunOnUiThread(() =>
                {
                    bt_IntSetingReturn.Click += Bt_IntSetingReturn_Click;
                });
            });
        }

        private void BoardNumberSelectedEvent(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Ids 0 to 3 follow the four entries added in InitUI; any other id leaves the
            // description unchanged.
            long id = e.Id;

            switch (id)
            {
                case 0:
                    et_BoardUpdateIntroduct.Text = GetString(Resource.String.ID_update_SmallDescription);
                    break;
                case 1:
                    et_BoardUpdateIntroduct.Text = GetString(Resource.String.ID_update_MediumDescription);
                    break;
                case 2:
                    et_BoardUpdateIntroduct.Text = GetString(Resource.String.ID_update_LastDescription);
                    break;
                case 3:
                    et_BoardUpdateIntroduct.Text = GetString(Resource.String.ID_update_BigDescription);
                    break;
            }
            // Earlier progress is shown only when the saved package type equals the selected entry
            // with every capital V removed; any other selection shows 0 and 0%.
            string st_SendPackgeType = SaveReadUserConfig.ReadUserConfig("SendPackgeType", "");
            BlueUpdateHYD.SendPackgeType = st_SendPackgeType;
            string selectBordVersion = sp_BoardNumber.SelectedItem.ToString();
            string str_select_BordVersion = selectBordVersion.Replace("V", "");
            if (st_SendPackgeType == str_select_BordVersion)
            {
                string st_UpdatePercentt = SaveReadUserConfig.ReadUserConfig("LastUpdatePercent", "");
                double d_UpdatePercentt = 0;
                if (!string.IsNullOrEmpty(st_UpdatePercentt))
                {
                    d_UpdatePercentt = Convert.ToDouble(st_UpdatePercentt);
                }
                et_BurningSchedule.Text = d_UpdatePercentt >= 100 ? "100%" : d_UpdatePercentt + "%";
                string st_SendPackgeCount = SaveReadUserConfig.ReadUserConfig("LastSendPackgeCount", "");
                et_SendPackgeCount.Text = string.IsNullOrEmpty(st_SendPackgeCount) ? "0" : st_SendPackgeCount;
            }
            else
            {
                et_SendPackgeCount.Text = "0";
                et_BurningSchedule.Text = "0%";
            }
        }

        private void Bt_IntSetingReturn_Click(object sender, EventArgs e)
        {
            Constans.TaskReadDataIsStop = false;
            this.Finish(); 
        }

        private void bt_Confirm_Burning_OK_Click(object sender, EventArgs e)
        {
            string str_version_Name;
            string selectBordVersion = sp_BoardNumber.SelectedItem.ToString();
            str_version_Name = selectBordVersion.Replace("V","");
            // Selecting the version the board already reports in App.config.CardVersion only shows
            // a toast with XXX replaced by the entry text, and nothing is started.
            if (str_version_Name == App.config.CardVersion)
            {
                Toast.MakeText(this, GetString(Resource.String.ID_AlreadyNewVersion).Replace("XXX", selectBordVersion), ToastLength.Short).Show();
                return;
            }
            // The 500 ms timer refreshes the labels and the 1 s timer watches for completion; both
            // keep firing until stopped or disabled.
            timerUpdatePercent = new System.Timers.Timer(500);
            timerUpdatePercent.AutoReset = true;
            timerUpdatePercent.Enabled = true;//启用计时器
            timerUpdatePercent.Elapsed += UpdatePercent;
            timerUpdatePercent.Start();
            timerUpdatePercentEnd = new System.Timers.Timer(1000);
            timerUpdatePercentEnd.AutoReset = true;
            timerUpdatePercentEnd.Enabled = true;//启用计时器
            timerUpdatePercentEnd.Elapsed += UpdatePercentEnd;
            timerUpdatePercentEnd.Start();
            RunOnUiThread(() =>
            {
                bt_Confirm_Burning_OK.Enabled = false;
                bt_Confirm_Burning_OK.Text = GetString(Resource.String.ID_Burning);
                Toast.MakeText(this, GetString(Resource.String.ID_StartUpgrade), ToastLength.Short).Show();
            });
            try
            {
                Thread.Sleep(100);
                string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
                System.Environment.SpecialFolder myDocs = System.Environment.SpecialFolder.Resources;
                byte[] content;
                // The asset must be named after the version text plus ".bin"; ReadBytes returns at
                // most 256 KB, or fewer if the file is shorter, and any bytes beyond that limit
                // are not read.
                using (BinaryReader reader = new BinaryReader(Assets.Open(str_version_Name + ".bin")))
                {
                    int bufferSize = 1024 * 256;//256KB
                    content = reader.ReadBytes(bufferSize);
                }
                // The catch below handles failures before the task starts, such as a missing
                // asset; the upload's own outcome is reported through
                // BlueUpdateHYD.UpdateSucessed.
                Constans.TaskReadDataIsStop = true;
                Task.Run(async () =>
                {
                    // The package type is saved before the upload so that a later visit can match
                    // stored progress to the spinner selection.
                    SaveReadUserConfig.SaveUserConfig("SendPackgeType", str_version_Name);
                    BlueUpdateHYD.SendPackgeType = str_version_Name;
                    Task<string> task = BlueUpdateHYD.YmodemUpdateFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + "/" + str_version_Name + ".bin", content);
                    await task;
                    RunOnUiThread(() =>
                    {
                        // Any value other than "1" counts as failure: the timers stop, the button
                        // is re-enabled for another try and the task's returned text is shown. On
                        // success only the button text changes here, and disconnecting and closing
                        // are left to UpdatePercentEnd.
                        if (BlueUpdateHYD.UpdateSucessed != "1")
                        {
                            //烧录失败：显示原因，可以重新烧录
                            timerUpdatePercent.Stop();
                            timerUpdatePercentEnd.Stop();
                            bt_Confirm_Burning_OK.Enabled = true;
                            bt_Confirm_Burning_OK.Text = GetString(Resource.String.Confirm_Burning);
                            Toast.MakeText(this, task.Result, ToastLength.Short).Show();
                            return;
                        }
                        bt_Confirm_Burning_OK.Text = GetString(Resource.String.ID_CompleteTheUpgrade);
                        Toast.MakeText(this, GetString(Resource.String.ID_CompleteTheUpgrade), ToastLength.Short).Show();
                    });
                    App.AddRecprLog(GetString(Resource.String.ID_AdvancedManufacturer), Color.Gray);
                    str_Message_YmodemUpdateFile = task.Result;
                });
            }
            catch (Exception ee)
            {
                timerUpdatePercent.Stop();
                timerUpdatePercentEnd.Stop();
                bt_Confirm_Burning_OK.Enabled = true;
                bt_Confirm_Burning_OK.Text = GetString(Resource.String.Confirm_Burning);
                Toast.MakeText(this, ee.Message, ToastLength.Short).Show();
            }
        }

        protected override void OnDestroy()
        {
            //离开时停止刷新进度；完成升级的计时器在升级成功后自己停止
            timerUpdatePercent?.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// Resets the AllMyCrc key, the packet count and the percentage in saved config but not the
        /// BlueUpdateHYD fields in memory, so a running 500 ms timer can show the old progress
        /// again.
        /// </summary>
        private void bt_Confirm_Clear_LastData_Click(object sender, EventArgs e)
        {
            et_SendPackgeCount.Text = "0";
            et_BurningSchedule.Text = "0%";
            SaveReadUserConfig.SaveUserConfig("AllMyCrc", "");
            SaveReadUserConfig.SaveUserConfig("LastSendPackgeCount", "0");
            SaveReadUserConfig.SaveUserConfig("LastUpdatePercent", "0");
            Toast.MakeText(this, GetString(Resource.String.ID_Cleared), ToastLength.Short).Show();
        }
        /// <summary>
        /// Runs every 500 ms: shows BlueUpdateHYD's live percentage and packet count when its
        /// package type matches the spinner selection, and otherwise 0 and 0%.
        /// </summary>
        private async void UpdatePercent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            Task.Run(async () =>
            {
                this.RunOnUiThread(() =>
                {
                    string selectBordVersion = sp_BoardNumber.SelectedItem.ToString();
                    string str_select_BordVersion = selectBordVersion.Replace("V", "");
                    if (BlueUpdateHYD.SendPackgeType == str_select_BordVersion)
                    {
                        et_BurningSchedule.Text = BlueUpdateHYD.UpdatePercent >= 100 ? "100%" : BlueUpdateHYD.UpdatePercent + "%";
                        et_SendPackgeCount.Text = BlueUpdateHYD.LastSendPackgeCount.ToString();
                    }
                    else
                    {
                        et_SendPackgeCount.Text = "0";
                        et_BurningSchedule.Text = "0%";
                    }
                });
            });
        }
        private async void UpdatePercentEnd(Object sender, System.Timers.ElapsedEventArgs e)
        {
            Task.Run(async () =>
            {
                this.RunOnUiThread(async () =>
                {
                    // Once the percentage reaches 100 the refresh timer is disabled; if
                    // UpdateSucessed is not "1", nothing else happens on that tick.
                    if (BlueUpdateHYD.UpdatePercent >= 100)
                    {
                        et_BurningSchedule.Text = "100%";
                        timerUpdatePercent.Enabled = false;
                        if (BlueUpdateHYD.UpdateSucessed == "1")
                        {
                            // On success the GATT link is closed and the stored device and update
                            // flag are cleared before the user is notified. The three toasts are
                            // separated by 100 ms sleeps that block the UI thread. After 3 s,
                            // FinishAffinity closes this activity and those below it in the task
                            // that share its affinity.
                            Constans.IsZhuDongDuanKai = true;
                            Constans.BluetoothGatt.Disconnect(); //断开已有连接 
                            Constans.RemoteBluetoothDevice = null;
                            BluetoothGATTCallBack.boolUpdateFile = false;
                            bt_Confirm_Burning_OK.Text = GetString(Resource.String.ID_UpgradeSuccessfully);
                            App.AddRecprLog(GetString(Resource.String.ID_UpgradeSuccessfully), Color.Gray);
                            Toast.MakeText(this, GetString(Resource.String.ID_UpgradeSuccessfully), ToastLength.Short).Show();
                            Java.Lang.Thread.Sleep(100);
                            Toast.MakeText(this, GetString(Resource.String.ID_UpgradeSuccessfully), ToastLength.Short).Show();
                            Java.Lang.Thread.Sleep(100);
                            Toast.MakeText(this, GetString(Resource.String.ID_UpgradeSuccessfully), ToastLength.Short).Show();
                            Java.Lang.Thread.Sleep(100);
                            timerUpdatePercentEnd.Enabled = false;
                            await Task.Delay(3000);
                            this.FinishAffinity();
                        }
                    }
                });
            });
        }
        
    }
}
