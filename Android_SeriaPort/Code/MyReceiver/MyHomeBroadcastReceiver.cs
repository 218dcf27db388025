/*
 * Reacts to Bluetooth connection-state broadcasts by updating the title bar, starting reconnects
 * and, after a long outage, closing the app. Each broadcast works out the seconds since the
 * disconnect time stored in CuttingNotfyParsing, and that number picks the path. Over 60 s marks
 * the loss as both deliberate and out of range, and over 70 s kills the process. Within 60 s, a
 * disconnected state starts a background reconnect to macaddress. The shared Constans flags carry
 * the connection state between broadcasts.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android_Common;
using Android_Bluetooth;
using Android_SeriaPort.Code.MyControl;

using MQTTnet;
using Android.Bluetooth;
using System.Threading.Tasks;
using Android_Bluetooth.Code.Model;
using Android_Bluetooth.Code.Common;
using Android_SeriaPort.Code.MyFragment;
using Android.Graphics;
using Android_Bluetooth.Code.Helper;

namespace Android_SeriaPort.Code.MyReceiver
{
    /// <summary>
    /// Enabled = false turns off the manifest registration, so this receiver only gets broadcasts
    /// when it is registered in code. OnReceive casts the context to an Activity, so that
    /// registration must use an activity context.
    /// </summary>
    [BroadcastReceiver(Enabled = false)]
    [IntentFilter(new string[] { "AndroidX.Xamarin.BlueConnectionStateChange" })]
    public class BlueReceiver : BroadcastReceiver

    {
        private MainActivity mActivity;

        public HomeFragment homeFragment;
        //必须得有  否则报错 安装卸载 超过重启次数
        public BlueReceiver()
        {
           
        }
        // mActivity is set only here, and OnReceive uses it, so a receiver that handles broadcasts
        // must be built with this constructor.
        public BlueReceiver(MainActivity activity)
        {
            this.mActivity = activity;
        }
        public override async void OnReceive(Context context, Intent intent)
        {
            try
            {
                double douTotalSecond = 0;
                if (!string.IsNullOrEmpty(CuttingNotfyParsing.strBlueDisconnectLastDateTime))
                {
                    DateTime d1 = DateTime.Parse(CuttingNotfyParsing.strBlueDisconnectLastDateTime);
                    TimeSpan ts = DateTime.Now - d1;
                    douTotalSecond = ts.TotalSeconds;
                }
                // Example: a disconnect stamped 65 s ago sets both flags but stays below the exit
                // limit. At 75 s the flags are set here and the check below closes the app, so any
                // gap over 70 s exits.
                if (douTotalSecond > 60)
                {
                    //是否主动断开
                    Constans.IsZhuDongDuanKai = true;
                    //如果蓝牙距离断开
                    Constans.IsLanYaJuLiDuanKai = true;
                }
                //自动重连接只持续1分钟  A计数5S 就说时5秒断开一次蓝牙就会弹退出
                if (Constans.IsZhuDongDuanKai && Constans.IsLanYaJuLiDuanKai && douTotalSecond > 70)
                {
                    mActivity.RunOnUiThread(() =>
                    {
                        Toast.MakeText(this.mActivity, this.mActivity.GetString(Resource.String.TextReConntString), ToastLength.Short).Show();
                        mActivity.Finish();
                        Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                        Java.Lang.JavaSystem.Exit(0);
                        return;
                    });
                }

                Activity mActitvity1 = (Activity)context;
                TitleBar tb = mActitvity1.FindViewById<TitleBar>(Resource.Id.titlebar);
                string state = intent.GetStringExtra("State");
                // State is compared with the ProfileState member names, so the sender must put
                // exactly "Connected" or "Disconnected" in the State extra; any other value skips
                // both branches.
                if (state == ProfileState.Connected.ToString())  //蓝牙有数据连接
                {
                    Constans.IsConnection = true;
                    Constans.TaskReadDataIsStop = false;
                    if (!Constans.IsZhuDongDuanKai)
                    {
                        tb.setLeftBtnText(Resource.String.TextHadConnect, true);
                        tb.setLeftImage(Resource.Mipmap.yl);
                    }
                    mActivity.ResumeConnection();

                }
                else if (state == ProfileState.Disconnected.ToString())  //设备断开蓝牙连接
                {
                    // This reconnect task is not awaited, so the IsConnection check below reads
                    // the flag without waiting for ConnectDevice.
                    Task.Run(async () =>
                    {
                        if (douTotalSecond <= 60 && !Constans.IsConnection)
                        {
                            //扫描连接 可能超出连接范围
                            Constans.Manage.ConnectDevice(macaddress);
                        }
                        return;
                    });


                    if (!Constans.IsConnection)
                    {
                        // For the first 10 s of an outage the title bar is left as it is. After
                        // that it shows disconnected, the data is cleared, and the reconnect toast
                        // appears twice, 2 s apart.
                        if (douTotalSecond > 10)
                        {
                            tb.setLeftBtnText(Resource.String.TextDisconntString, true);
                            tb.setLeftImage(Resource.Mipmap.wl);
                            mActivity.NoConnectedClearData();
                            Toast.MakeText(this.mActivity, mActivity.GetString(Resource.String.TextReConntString), ToastLength.Short).Show();
                            await Task.Delay(2000);
                            Toast.MakeText(this.mActivity, mActivity.GetString(Resource.String.TextReConntString), ToastLength.Short).Show();
                            await Task.Delay(2000);
                        }
                    }
                    else
                    {

                        Constans.IsZhuDongDuanKai = false;
                        Constans.IsLanYaJuLiDuanKai = false;
                        tb.setLeftBtnText(Resource.String.TextHadConnect, true);
                        tb.setLeftImage(Resource.Mipmap.yl);
                    }


                }
            }
            catch (Exception e)
            {
                Console.WriteLine("蓝牙连接状态处理出错：" + e);
            }



        }
        public static string macaddress = "";
        public static string strBlueDisconnectLastDateTime = "";//死掉的时间
    }
}
