/*
 * Shows detailed device values as label text and progress bars. MsgDataEvent_msgEventBlueData, fed
 * by SeialPortData, refreshes the version, 4G card number, 4G state and inlet pressure.
 * MqttService_EvenReceived matches MqttService.DelReceived and refreshes the same fields from an
 * MqttInfo, plus internal temperature, humidity and GuangLan temperature. Both methods marshal
 * onto the UI thread, find views through the activity and skip any that are absent.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android_Bluetooth.Code.Model;
using Android_SeriaPort.Code.MyAdapter;
using Android_SeriaPort.Code.MyControl;
using Android_SeriaPort.Model;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using System;
using static Android_Bluetooth.Code.MyBlueToothService;

namespace Android_SeriaPort.Code.MyFragment
{
    public class ValueFragment : Fragment
    {
        View view;
        RecyclerView rc_LogList;
        RecordAdapter recyclerAdapter;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated only on the first call and cached in view, so later calls return the same
            // layout.
            if (view == null)
                view = inflater.Inflate(Resource.Layout.Fragment_Value, container, false);
            return view;
        }

        public void MsgDataEvent_msgEventBlueData(SeialPortData data)
        {
            // Requires a MainActivity host. Version and ICCID come from the global config, not
            // from the frame.
            var activity = (MainActivity)Context;
            activity.RunOnUiThread(() =>
            {
                var lab_CardVersion = activity.FindViewById<TextView>(Resource.Id.txt_Version);
                if (lab_CardVersion != null)
                    lab_CardVersion.Text = "板卡程序版本：" + Android_Common.App.config.CardVersion;

                var txt_4GICCID = activity.FindViewById<TextView>(Resource.Id.txt_4GICCID);
                if (txt_4GICCID != null)
                    txt_4GICCID.Text = "4G模块卡号：" + Android_Common.App.config.ICCID;

                var txt_4GstateConnected = activity.FindViewById<TextView>(Resource.Id.txt_4GstateConnected);
                if (txt_4GstateConnected != null)
                {
                    // A false Is4GNetwork flag is shown as connected, and true as not connected.
                    if (!data.Is4GNetwork)
                        txt_4GstateConnected.Text = "4G模块网络状态：已连接"; 
                    else
                        txt_4GstateConnected.Text = "4G模块网络状态：未连接"; 
                }


                var txt_GasPressure = activity.FindViewById<TextView>(Resource.Id.txt_GasPressure);
                var progressbar_GasPressure = activity.FindViewById<ProgressBar>(Resource.Id.progressbar_GasPressure);
                if (txt_GasPressure != null && progressbar_GasPressure != null)
                {
                    txt_GasPressure.Text = "进气气体气压值：" + data.Internal_AirPressureValue + "KPa";
                    // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4.
                    // ProgressBar also limits the value to its own range. The text keeps the exact
                    // value while the bar shows an approximation.
                    progressbar_GasPressure.Progress = Convert.ToInt32(data.Internal_AirPressureValue);
                }
            });
        }

        public void MqttService_EvenReceived(MqttInfo data)
        {
            // Cast to BaseActivity here, unlike the MainActivity cast in the serial-data handler,
            // so this path only needs a BaseActivity host.
            var activity = (BaseActivity)Context;
            activity.RunOnUiThread(() =>
            {
                var lab_CardVersion = activity.FindViewById<TextView>(Resource.Id.txt_Version);
                if (lab_CardVersion != null)
                    lab_CardVersion.Text = "板卡程序版本：" + Android_Common.App.config.CardVersion;

                var txt_4GICCID = activity.FindViewById<TextView>(Resource.Id.txt_4GICCID);
                if (txt_4GICCID != null)
                    txt_4GICCID.Text = "4G模块卡号：" + Android_Common.App.config.ICCID;

                var txt_4GstateConnected = activity.FindViewById<TextView>(Resource.Id.txt_4GstateConnected);
                if (txt_4GstateConnected != null)
                {
                    // In MqttService this flag comes from bit 0x80 of the SS field. Set gives the
                    // not-connected text; clear gives connected.
                    if (!data.Is4GNetwork)
                        txt_4GstateConnected.Text = "4G模块网络状态：已连接";
                    else
                        txt_4GstateConnected.Text = "4G模块网络状态：未连接";
                }

                var txt_Warming = activity.FindViewById<TextView>(Resource.Id.txt_Warming);
                var progressbar_Warming = activity.FindViewById<ProgressBar>(Resource.Id.progressbar_Warming);
                if (txt_Warming != null && progressbar_Warming != null)
                {
                    // Values are joined with their default ToString, so no fixed decimal count
                    // applies; a value of 36 shows as "内部腔体温度：36°C". The bar uses the same
                    // half-to-even rounding as the pressure bar.
                    txt_Warming.Text = "内部腔体温度：" + data.Internal_Wendu + "°C";
                    progressbar_Warming.Progress = Convert.ToInt32(data.Internal_Wendu);
                }
                var txt_Humidity = activity.FindViewById<TextView>(Resource.Id.txt_Humidity);
                var progressbar_Humidity = activity.FindViewById<ProgressBar>(Resource.Id.progressbar_Humidity);
                if (txt_Humidity != null && progressbar_Humidity != null)
                {
                    txt_Humidity.Text = "内部腔体湿度：" + data.Internal_ShiDu + "%rh";
                    progressbar_Humidity.Progress = Convert.ToInt32(data.Internal_ShiDu);
                }
                var txt_Temperature = activity.FindViewById<TextView>(Resource.Id.txt_Temperature);
                var progressbar_Temperature = activity.FindViewById<ProgressBar>(Resource.Id.progressbar_Temperature);
                if (txt_Temperature != null && progressbar_Temperature != null)
                {
                    txt_Temperature.Text = "光阑表面温度：" + data.Internal_GuangLan + "°C";
                    progressbar_Temperature.Progress = Convert.ToInt32(data.Internal_GuangLan);
                }
                var txt_GasPressure = activity.FindViewById<TextView>(Resource.Id.txt_GasPressure);
                var progressbar_GasPressure = activity.FindViewById<ProgressBar>(Resource.Id.progressbar_GasPressure);
                if (txt_GasPressure != null && progressbar_GasPressure != null)
                {
                    // MqttService has already divided this value by 100 and rounded it to two
                    // decimals, so "12345" on the wire shows as 123.45 here.
                    txt_GasPressure.Text = "进气气体气压值：" + data.Internal_AirPressureValue + "KPa";
                    progressbar_GasPressure.Progress = Convert.ToInt32(data.Internal_AirPressureValue);
                }
            });
        }
      

    }
}
