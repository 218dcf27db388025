/*
 * Builds bottom sheets from the language selection layout with two tappable items. One method
 * reports the choice as an index; the other reports the text shown on the tapped item. Both close
 * the sheet when an item is tapped or when the user touches outside it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android_SeriaPort.Code.MyControl
{
    public class LanguageDialogUtils
    {
        public delegate void ItemSelectTextClick(string text);

        public delegate void ItemSelectClick(int position);
        /// <summary>
        /// Reports 0 for the tv_cn item and 1 for the tv_en item.
        /// </summary>
        public static void creatDialogForLanguage(Activity activity, ItemSelectClick itemClick)
        {
            var dialog = new Dialog(activity, Resource.Style.transparentFrameWindowStyle);
            View contentView = LayoutInflater.From(activity).Inflate(Resource.Layout.Dialog_select_laguage, null);
            dialog.SetContentView(contentView);
            dialog.SetCanceledOnTouchOutside(true);
            Window w = dialog.Window;
            // Bottom gravity together with a match-parent width makes the dialog sit full width
            // along the bottom edge.
            w.SetGravity(GravityFlags.Bottom);
            WindowManagerLayoutParams lp = w.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            w.Attributes = lp;
            //两个Item的点击事件
            contentView.FindViewById(Resource.Id.tv_cn).Click += (object sender, EventArgs e) =>
            {
                // The dialog is dismissed first, then the callback runs.
                dialog.Dismiss();
                if (itemClick != null)
                    itemClick.Invoke(0);
            };
            contentView.FindViewById(Resource.Id.tv_en).Click += (object sender, EventArgs e) =>
            {
                dialog.Dismiss();
                itemClick.Invoke(1);
            };
            dialog.Show();
        }
        /// <summary>
        /// Uses the same layout as creatDialogForLanguage, but the callback gets the item's
        /// displayed text instead of a position, so the value depends on the layout's strings or
        /// locale.
        /// </summary>
        public static void creatDialogForLeansType(Activity activity, ItemSelectTextClick itemClick)
        {
            var dialog = new Dialog(activity, Resource.Style.transparentFrameWindowStyle);
            View contentView = LayoutInflater.From(activity).Inflate(Resource.Layout.Dialog_select_laguage, null);
            dialog.SetContentView(contentView);
            dialog.SetCanceledOnTouchOutside(true);
            Window w = dialog.Window;
            w.SetGravity(GravityFlags.Bottom);
            WindowManagerLayoutParams lp = w.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            w.Attributes = lp;
            //两个Item的点击事件
            contentView.FindViewById(Resource.Id.tv_cn).Click += (object sender, EventArgs e) =>
            {
                // The text is read when the item is tapped, so it is the text shown at that
                // moment.
                dialog.Dismiss();
                if (itemClick != null)
                    itemClick.Invoke(contentView.FindViewById<TextView>(Resource.Id.tv_cn).Text);
            };
            contentView.FindViewById(Resource.Id.tv_en).Click += (object sender, EventArgs e) =>
            {
                dialog.Dismiss();
                itemClick.Invoke(contentView.FindViewById<TextView>(Resource.Id.tv_en).Text);
            };
            dialog.Show();
        }
    }
}
