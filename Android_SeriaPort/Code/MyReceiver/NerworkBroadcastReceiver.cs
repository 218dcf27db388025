/*
 * Keeps App.IsNetWorkStatus in step with connectivity broadcasts. It becomes true when either the
 * mobile or the Wi-Fi network reports connected, and false otherwise, including when the system
 * returns no info for a network type.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android_Common;

namespace Android_SeriaPort.Code.MyReceiver
{
    /// <summary>
    /// 检测网络状态变化的
    /// </summary>
    [BroadcastReceiver]
    public class NerworkReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // The network info is read again on every broadcast and is not cached between calls.
            ConnectivityManager connMgr = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo mobile = connMgr.GetNetworkInfo(ConnectivityType.Mobile);
            NetworkInfo wifi = connMgr.GetNetworkInfo(ConnectivityType.Wifi);
            if ((mobile != null && mobile.IsConnected) || (wifi != null && wifi.IsConnected))
            {
                App.IsNetWorkStatus = true;
            }
            else
            {
                App.IsNetWorkStatus = false;
            }
        }
    }

  
}
