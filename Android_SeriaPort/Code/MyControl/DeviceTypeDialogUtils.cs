/*
 * Shows a bottom sheet with two choices for the device type and reports the tapped choice to the
 * caller as an index. The sheet closes when an item is tapped and also when the user touches
 * outside it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android_SeriaPort.Code.MyControl
{
    public class DeviceTypeDialogUtils
    {
        public delegate void ItemSelectTextClick(string text);

        public delegate void ItemSelectClick(int position);
        public static void creatDialogForDeviceType(Activity activity, ItemSelectClick itemClick)
        {
            var dialog = new Dialog(activity, Resource.Style.transparentFrameWindowStyle);
            View contentView = LayoutInflater.From(activity).Inflate(Resource.Layout.Dialog_select_deveceType, null);
            dialog.SetContentView(contentView);
            dialog.SetCanceledOnTouchOutside(true);
            Window w = dialog.Window;
            // The window is anchored to the bottom edge, uses the full screen width and is as tall
            // as its content.
            w.SetGravity(GravityFlags.Bottom);
            WindowManagerLayoutParams lp = w.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            w.Attributes = lp;
            //两个Item的点击事件
            contentView.FindViewById(Resource.Id.tvCapture).Click += (object sender, EventArgs e) =>
            {
                // The sheet is dismissed before the callback runs. The capture item reports
                // position 0.
                dialog.Dismiss();
                if (itemClick != null)
                    itemClick.Invoke(0);
            };
            // The album item reports position 1.
            contentView.FindViewById(Resource.Id.tvChooseFromAlbum).Click += (object sender, EventArgs e) =>
            {
                dialog.Dismiss();
                itemClick.Invoke(1);
            };
            dialog.Show();
        }
    }
}
