using System;
using Android.App;
using Android.Widget;

namespace Android_SeriaPort
{
    /// <summary>
    /// 内部设置
    /// </summary>
    [Activity(Label = "InternalActivity", Theme = "@style/NoTitleTheme")]
    public class InternalActivity : BaseActivity
    {
        public InternalActivity() : base(Resource.Layout.Activity_InternalActivity)
        {
        }

        public override void InitUI()
        {
        }

        public override void InitEvent()
        {
            // bt_SetingReturn must exist in the layout passed to the base constructor, or
            // FindViewById returns null and subscribing throws. Click only finishes this activity.
            Button bt_SetingReturn = FindViewById<Button>(Resource.Id.bt_SetingReturn);
            bt_SetingReturn.Click += Bt_SetingReturn_Click;
        }

        public override void InitBroadcast()
        {
        }

        private void Bt_SetingReturn_Click(object sender, EventArgs e)
        {
            Finish();
        }
    }
}
