/*
 * Shows live device readings on the home page. MsgDataEvent_msgEventBlueData writes each
 * SeialPortData frame into three status rows plus the version and air-pressure fields.
 * MsgDataEvent_NoConnectedClearData resets those same fields to a placeholder text. OnCreateView
 * inflates the layout once and reuses it afterwards. Both update methods run their work through
 * the hosting MainActivity's RunOnUiThread, so callers need not be on the UI thread. They look
 * views up on the activity, so they only take effect while this fragment's layout is attached.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using static Android_Bluetooth.Code.MyBlueToothService;
using Java.IO;
using Java.Lang;
using AndroidX.Core.Content;
using System;
using Android.Util;
using Android_Bluetooth.Code.Model;

namespace Android_SeriaPort.Code.MyFragment
{
    public class HomeFragment : Fragment
    {

        public static int intGuangMinA_Limit_BaoJing;
        public static int intGuangMinA_Limit_YuJing;
        public static int intGuangMinA_ZhengChang;

        public static int intGuangMinB_Limit_BaoJing;
        public static int intGuangMinB_Limit_YuJing;
        public static int intGuangMinB_ZhengChang;

        /// <summary>
        /// Cached inflated layout. OnDestroyView does not clear it, so a later OnCreateView returns
        /// this same instance instead of inflating again.
        /// </summary>
        public View view;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Called once per parsed data frame. Context is cast to MainActivity, so the fragment must
        /// be attached to that activity type when a frame arrives.
        /// </summary>
        public void MsgDataEvent_msgEventBlueData(SeialPortData data)
        {


            var activity = (MainActivity)Context;
            activity.RunOnUiThread(() =>
            {
                var txtQieGeProtectiveAlarm = activity.FindViewById<TextView>(Resource.Id.txtQieGeProtectiveAlarm);
                var imgQieGeWarn = activity.FindViewById<ImageView>(Resource.Id.imgQieGeWarn);
                // Views are looked up through the activity, so they are null when the home layout
                // is not in the current view tree. The null checks let frames arrive while another
                // page is showing; in that case the row is simply skipped.
                if (txtQieGeProtectiveAlarm != null && imgQieGeWarn != null)
                {
                    // One decimal place, so 25 becomes "25.0℃". This text is replaced below when
                    // the status is 待机.
                    txtQieGeProtectiveAlarm.Text = data.QieGeBaohuTemperature.ToString("0.0") + "℃";
                    // The status picks icon and colour: 关闭 gives gray text with baojing, 开启1 gives
                    // orange with baojing_open, and 开启2 gives red with baojing_green. 待机 turns the
                    // text gray and swaps in the txt_check string without touching the icon, so
                    // the previous icon stays.
                    if (data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.关闭)
                    {
                        imgQieGeWarn.SetImageResource(Resource.Drawable.baojing);
                        txtQieGeProtectiveAlarm.SetTextColor(Color.Gray);
                    }
                    else if (data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.开启1)
                    {
                        imgQieGeWarn.SetImageResource(Resource.Drawable.baojing_open);
                        txtQieGeProtectiveAlarm.SetTextColor(Color.Orange);
                    }
                    else if (data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.开启2)
                    {
                        imgQieGeWarn.SetImageResource(Resource.Drawable.baojing_green);
                        txtQieGeProtectiveAlarm.SetTextColor(Color.Red);
                    }
                    else if (data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.待机)
                    {
                        txtQieGeProtectiveAlarm.SetTextColor(Color.Gray);
                        txtQieGeProtectiveAlarm.Text = activity.GetString(Resource.String.txt_check);
                    }

                }

                // Same status-to-icon mapping as the row above, driven by the ZhunZhi temperature
                // and its status.
                var txtZhunZhiProtectiveAlarm = activity.FindViewById<TextView>(Resource.Id.txtZhunZhiProtectiveAlarm);
                var imgZhunZhiWarn = activity.FindViewById<ImageView>(Resource.Id.imgZhunZhiWarn);
                if (txtZhunZhiProtectiveAlarm != null && imgZhunZhiWarn != null)
                {
                    txtZhunZhiProtectiveAlarm.Text = data.ZhunZhiBaohuTemperature.ToString("0.0") + "℃";

                    if (data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.关闭)
                    {
                        imgZhunZhiWarn.SetImageResource(Resource.Drawable.baojing);
                        txtZhunZhiProtectiveAlarm.SetTextColor(Color.Gray);
                    }
                    else if (data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.开启1)
                    {
                        imgZhunZhiWarn.SetImageResource(Resource.Drawable.baojing_open);
                        txtZhunZhiProtectiveAlarm.SetTextColor(Color.Orange);
                    }
                    else if (data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.开启2)
                    {
                        imgZhunZhiWarn.SetImageResource(Resource.Drawable.baojing_green);
                        txtZhunZhiProtectiveAlarm.SetTextColor(Color.Red);
                    }
                    else if (data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.待机)
                    {
                        txtZhunZhiProtectiveAlarm.SetTextColor(Color.Gray);
                        txtZhunZhiProtectiveAlarm.Text = activity.GetString(Resource.String.txt_check);
                    }
                }
                // This row shows GuangMin_DianZuB with a "D" suffix and is driven by
                // IsGuangMinBAlarm. It uses the same colour and icon mapping as the temperature
                // rows.
                var txtSCan = activity.FindViewById<TextView>(Resource.Id.txtSCan);
                var imgSCanWarn = activity.FindViewById<ImageView>(Resource.Id.imgSCanWarn);
                if (txtSCan != null && imgSCanWarn != null)
                {
                    txtSCan.Text = data.GuangMin_DianZuB.ToString("0.0") + "D";
                    if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.关闭)
                    {
                        imgSCanWarn.SetImageResource(Resource.Drawable.baojing);
                        txtSCan.SetTextColor(Color.Gray);
                    }
                    else if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.开启1)
                    {
                        imgSCanWarn.SetImageResource(Resource.Drawable.baojing_open);
                        txtSCan.SetTextColor(Color.Orange);
                    }
                    else if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.开启2)
                    {
                        imgSCanWarn.SetImageResource(Resource.Drawable.baojing_green);
                        txtSCan.SetTextColor(Color.Red);
                    }
                    else if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.待机)
                    {
                        txtSCan.SetTextColor(Color.Gray);
                        txtSCan.Text = activity.GetString(Resource.String.txt_check);
                    }
                }
                var txt_GasCylinder = activity.FindViewById<TextView>(Resource.Id.txt_GasCylinder);

                if (txt_GasCylinder != null)
                {
                    // When the IsZhuDongDuanKai flag is set, the field shows txt_check. Otherwise
                    // it shows the configured card version prefixed with "V"; for example, "1.2"
                    // is shown as "V1.2".
                    if (Android_Bluetooth.Constans.IsZhuDongDuanKai)
                        txt_GasCylinder.Text = activity.GetString(Resource.String.txt_check);
                    else
                        txt_GasCylinder.Text = "V" + Android_Common.App.config.CardVersion;
                }

                var txt_AirPressure = activity.FindViewById<TextView>(Resource.Id.txt_AirPressure);
                var img_AirPressureWarn = activity.FindViewById<ImageView>(Resource.Id.img_AirPressureWarn);
                if (txt_AirPressure != null)
                {
                    if (Android_Bluetooth.Constans.IsZhuDongDuanKai)
                    {
                        txt_AirPressure.Text = activity.GetString(Resource.String.txt_check);
                    }
                    else
                    {
                        // F2 gives two decimals, so 1.5 becomes "1.50Bar". Colour and icon are
                        // reset to gray/baojing on every frame. When IsZhuDongDuanKai is set, they
                        // are left as they were.
                        txt_AirPressure.Text = data.Internal_AirPressureValue.ToString("F2") + "Bar";
                        txt_AirPressure.SetTextColor(Color.Gray);//气压
                        img_AirPressureWarn.SetImageResource(Resource.Drawable.baojing);
                    }

                }
            });
        }

        /// <summary>
        /// Puts every field back to the txt_check string in gray, for use when no link is present.
        /// Icons are not reset.
        /// </summary>
        public void MsgDataEvent_NoConnectedClearData()
        {
            var activity = (MainActivity)Context;
            activity.RunOnUiThread(() =>
            {
                // The lookups here have no null checks. A missing view throws at that field, and
                // the empty catch swallows it. The reset therefore stops partway, and the fields
                // after it keep their old values.
                try
                {
                    System.Console.WriteLine(System.DateTime.Now.ToString() + ":清空数据");
                    var txtQieGeProtectiveAlarm = activity.FindViewById<TextView>(Resource.Id.txtQieGeProtectiveAlarm);
                    txtQieGeProtectiveAlarm.Text = activity.GetString(Resource.String.txt_check);
                    txtQieGeProtectiveAlarm.SetTextColor(Color.Gray);
                    var txtZhunZhiProtectiveAlarm = activity.FindViewById<TextView>(Resource.Id.txtZhunZhiProtectiveAlarm);
                    txtZhunZhiProtectiveAlarm.Text = activity.GetString(Resource.String.txt_check);
                    txtZhunZhiProtectiveAlarm.SetTextColor(Color.Gray);
                    var txtSCan = activity.FindViewById<TextView>(Resource.Id.txtSCan);
                    txtSCan.Text = activity.GetString(Resource.String.txt_check);
                    txtSCan.SetTextColor(Color.Gray);
                    var txt_AirPressure = activity.FindViewById<TextView>(Resource.Id.txt_AirPressure);
                    txt_AirPressure.Text = activity.GetString(Resource.String.txt_check);
                    txt_AirPressure.SetTextColor(Color.Gray);
                    var txt_GasCylinder = activity.FindViewById<TextView>(Resource.Id.txt_GasCylinder);
                    txt_GasCylinder.Text = activity.GetString(Resource.String.txt_check);
                    txt_GasCylinder.SetTextColor(Color.Gray);
                }
                catch (System.Exception) { }
               
            });
        }

        /// <summary>
        /// Only delegates to the base class. The cached view field is kept, which is what lets
        /// OnCreateView hand back the same view later.
        /// </summary>
        public override void OnDestroyView()
        {
            var activity = (MainActivity)Context;
            base.OnDestroyView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var activity = (MainActivity)Context;
            // Inflated only on the first call. attachToRoot is false because the fragment manager
            // attaches the returned view to container itself.
            if (view == null)
            {
                view = inflater.Inflate(Resource.Layout.Fragment_Home, container, false);
                ImageView imgDevice = view.FindViewById<ImageView>(Resource.Id.img_Device);
                // DeviceTypeID 0, 1 and 2 all select sb_huobi. Any other value keeps the image
                // defined in the layout.
                if (Android_Common.App.config.DeviceTypeID == 0)
                {
                    imgDevice.SetImageResource(Resource.Drawable.sb_huobi);
                }
                else if (Android_Common.App.config.DeviceTypeID == 1)
                {
                    imgDevice.SetImageResource(Resource.Drawable.sb_huobi);
                }
                else if (Android_Common.App.config.DeviceTypeID == 2)
                {
                    imgDevice.SetImageResource(Resource.Drawable.sb_huobi);
                }
            }
            return view;
        }
    }
}
