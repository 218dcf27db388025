/*
 * Lets the user toggle three alarm-clearing options and sends each changed option to the device.
 * InitUI sets Constans.TaskReadDataIsStop, clears TaskReadReadIsOK and fills the three check boxes
 * from App.config. The OK handler compares each box with its stored flag, updates the flag and
 * passes 1 or 0 to Constans.Manage.Write with a 500 ms pause. It then clears TaskReadDataIsStop,
 * sets Constans.RealAll and closes, while the return button only clears TaskReadDataIsStop and
 * closes.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using Android_Bluetooth;
using Android_Bluetooth.Code.Callback;
using static Android_Common.App;
using Android.Views;
using Android_Common.Model;
using Android_Common;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Content.PM;

namespace Android_SeriaPort
{
    [Activity(Label = "ClearErrorlActivity", Theme = "@style/NoTitleTheme")]
    public class ClearErrorlActivity :BaseActivity
    {
        /// <summary>
        /// Only the three boxes looked up in InitUI are read or written in this class; the others
        /// stay null.
        /// </summary>
        private CheckBox cb_LouQiJianCeBaoJing, cb_ChouTiJianCeBaoJing, cb_NeiBuQiangTiShiDuBaoQing, cb_NieBuQiangTenDuBaoJing, cb_JinQiQiYaJianCeBaoJing, cb_GuangLanBiaoMianWenDuBaoJing, cb_QieGeBaoHuJingBaojing, cb_ZhunZhiBaoHuJingBaojing, cb_JuJiaoBaoHuJingBaojing, cb_JuJiaoBaojing, cb_Upper_Protection_For_Stray_Pollution_alarm_KaiGuan, cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan, cb_Nozzle_alarm, cb_CuttingAir_alarm, cb_Collision_alarm;
        private Button bt_setClearOK;

        public ClearErrorlActivity()  : base(Resource.Layout.Activity_ClearErrorlActivity)
        {
            
        }

        public override void InitBroadcast()
        {
        }

        public override void InitEvent()
        {
        }

        public override void InitUI()
        {
            // Set before the boxes are shown; both the return and OK handlers clear
            // TaskReadDataIsStop again when leaving.
            Constans.TaskReadDataIsStop = true;
            Constans.TaskReadReadIsOK = false;
            cb_QieGeBaoHuJingBaojing = FindViewById<CheckBox>(Resource.Id.QieGeBaoHuJingBaoJing);
            cb_QieGeBaoHuJingBaojing.Checked = App.config.ClearQieGeBaoHuJingBaoJing;
            cb_ZhunZhiBaoHuJingBaojing = FindViewById<CheckBox>(Resource.Id.ZhunZhiBaoHuJingBaojing);
            cb_ZhunZhiBaoHuJingBaojing.Checked = App.config.ClearZhunZhiBaoHuJingBaoJing;
            cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan = FindViewById<CheckBox>(Resource.Id.cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan);
            cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan.Checked = App.config.ClearGuangMinBBaoJing;
            Button bt_ClearReturn = FindViewById<Button>(Resource.Id.bt_ClearReturn);
            bt_ClearReturn.Click += Bt_ClearReturn_Click;
            bt_setClearOK = FindViewById<Button>(Resource.Id.bt_setClearOK);
            bt_setClearOK.Click += Bt_setClearOK_Click;
        }
        private void Bt_ClearReturn_Click(object sender, EventArgs e)
        {
            Constans.TaskReadDataIsStop = false;
            this.Finish(); 
        }

        /// <summary>
        /// 将设定位设定为0或者1
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index">从1开始</param>
        /// <param name="flag">true</param>
        /// <returns></returns>
        private int Set_Bit(int data, int index, bool flag)
        {
            // Index n maps to bit value 2^(n-1): 1 gives 1, 2 gives 2<<0 = 2, 3 gives 2<<1 = 4 and
            // 9 gives 2<<7 = 256; indices outside 1 to 9 throw before any change.
            if (index > 9 || index < 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            //从右向做数
            int _index = (index < 2) ? index : (2 << index-2);
            // Clearing ANDs with the inverted mask and setting ORs it, so the other bits are kept:
            // data 5 with index 3 cleared gives 5 & ~4 = 1, and with index 2 set gives 5 | 2 = 7.
            if (!flag)
            {
                return (data & (~_index));
            }
            else
            {
                return (data | _index);
            }
        }
        private void SetValue(bool Checked, int index, string Msg)
        {
            // Reads the mask from App.config.ClearInt, changes one bit, passes the whole mask to
            // Constans.Manage.Write with 50, logs one of two messages chosen by Checked, then
            // stores the new mask back; an index outside 1 to 9 throws before anything is written.
            int old = App.config.ClearInt;
            int curred=Set_Bit(old, index, Checked);
            Constans.Manage.Write(50,curred);
            if (Checked)
            {
                App.AddRecprLog("关闭" + Msg + "!",Color.Gray);
            }
            else
            {
                App.AddRecprLog("设置" + Msg+ "!", Color.Gray);
            }
            App.config.ClearInt =curred;

        }
        /// <summary>
        /// Without a connection this handler does nothing, not even a toast.
        /// </summary>
        private void Bt_setClearOK_Click(object sender, EventArgs e)
        {
            if (Constans.IsConnection)
            {
                Constans.TaskReadDataIsStop = true;
                Task.Run(async () =>
                {
                    this.RunOnUiThread(() =>
                    {
                        bt_setClearOK.Enabled = false;
                        bt_setClearOK.Text = GetString(Resource.String.ID_ToSetTheaAalarmstatus);
                        Toast.MakeText(this, GetString(Resource.String.ID_ToSetTheaAalarmstatus), ToastLength.Short).Show();
                    });
                    // Each box is sent only when it differs from its stored flag; the flag is
                    // updated first, then 1 or 0 is written, and a 500 ms pause separates
                    // consecutive writes.
                    if (cb_QieGeBaoHuJingBaojing.Checked != App.config.ClearQieGeBaoHuJingBaoJing)
                    {
                        App.config.ClearQieGeBaoHuJingBaoJing = cb_QieGeBaoHuJingBaojing.Checked;
                        Constans.Manage.Write(78, cb_QieGeBaoHuJingBaojing.Checked ? 1 : 0);
                        await Task.Delay(500);
                    }
                    if (cb_ZhunZhiBaoHuJingBaojing.Checked != App.config.ClearZhunZhiBaoHuJingBaoJing)
                    {
                        App.config.ClearZhunZhiBaoHuJingBaoJing = cb_ZhunZhiBaoHuJingBaojing.Checked;
                        Constans.Manage.Write(79, cb_ZhunZhiBaoHuJingBaojing.Checked ? 1 : 0);
                        await Task.Delay(500);
                    }
                    if (cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan.Checked != App.config.ClearGuangMinBBaoJing)
                    {
                        App.config.ClearGuangMinBBaoJing = cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan.Checked;
                        Constans.Manage.Write(83, cb_Down_Protection_For_Stray_Pollution_alarm_KaiGuan.Checked ? 1 : 0);
                        await Task.Delay(500);
                    }
                    // Restores the button on the UI thread and resets the shared flags, including
                    // Constans.RealAll, which the manufacturer screen polls, before logging and
                    // closing.
                    this.RunOnUiThread(() =>
                    {
                        bt_setClearOK.Enabled = true;
                        Constans.TaskReadDataIsStop = false;
                        Constans.RealAll = true;
                        bt_setClearOK.Text = GetString(Resource.String.ID_CompleteTheSetting);
                        App.AddRecprLog("清除报警状态设置完毕", Color.Gray);
                        Toast.MakeText(this, GetString(Resource.String.ID_Success), ToastLength.Short).Show();
                        this.Finish();
                    });
                });
            }
        }
    }
}
