/*
 * A title bar made as a RelativeLayout that inflates its own layout. It forwards taps on the left
 * and right areas to LeftCallback and RightCallback, along with the tapped view. Each setter wraps
 * its view changes in RunOnUiThread, so background threads can call them. The setters that put
 * content on the title or the right side also make that part visible.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android_SeriaPort.Code.MyControl
{
    public class TitleBar : RelativeLayout
    {
        public TitleBar(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize(context);
        }

        public TitleBar(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize(context);
        }
        /// <summary>
        /// The context must be an Activity, or the cast throws; the activity is kept for
        /// RunOnUiThread.
        /// </summary>
        private void Initialize(Context context)
        {
            activity = (Activity)context;
            init();
        }

        public delegate void DeleLeftCallback(View v);

        public event DeleLeftCallback LeftCallback;

        public delegate void DeleRightCallback(View v);

        public event DeleRightCallback RightCallback;

        private Activity activity;

        private LinearLayout ll_title_left;//左侧按钮布局
        private TextView mBackBtn;//返回文字
        private TextView mRightBtn;//右侧文字
        private ImageView iv_title_left;
        private ImageView mRightImage;
        private RelativeLayout rl_title_right;
        private TextView mTitle;
        private RelativeLayout rl_titile;
        private ImageView mTitleImg;

        private void init()
        {
            // Passing this as the root adds the inflated layout as children of this bar, so the
            // lookups below find views inside it.
            View v = View.Inflate(Context, Resource.Layout.MyControl_TitleBar, this);
            this.rl_titile = v.FindViewById<RelativeLayout>(Resource.Id.rl_title);
            this.ll_title_left = v.FindViewById<LinearLayout>(Resource.Id.ll_title_left);
            this.mBackBtn = v.FindViewById<TextView>(Resource.Id.tv_title_left);
            this.rl_title_right = v.FindViewById<RelativeLayout>(Resource.Id.rl_title_right);
            this.mRightBtn = v.FindViewById<TextView>(Resource.Id.tv_title_right);
            this.iv_title_left = v.FindViewById<ImageView>(Resource.Id.iv_title_left);
            this.mRightImage = v.FindViewById<ImageView>(Resource.Id.iv_title_right);
            this.mTitle = v.FindViewById<TextView>(Resource.Id.tv_title);
            this.mTitleImg = v.FindViewById<ImageView>(Resource.Id.iv_title);

            //绑定点击回调函数
            ll_title_left.Click += Ll_title_left_Click;
            rl_title_right.Click += Rl_title_right_Click;
        }

        /// <summary>
        /// The sender is the right-side layout that received the click; nothing happens if no
        /// handler is attached.
        /// </summary>
        private void Rl_title_right_Click(object sender, EventArgs e)
        {
            View v = (View)sender;
            if (RightCallback != null)
                RightCallback.Invoke(v);
        }

        /// <summary>
        /// The sender is the left layout; without a handler the tap is ignored.
        /// </summary>
        private void Ll_title_left_Click(object sender, EventArgs e)
        {
            View v = (View)sender;
            if (LeftCallback != null)
                LeftCallback.Invoke(v);
        }


        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="rsid"></param>
        public void setTitle(int rsid)
        {
            // RunOnUiThread runs the block at once on the UI thread, and otherwise posts it to the
            // UI thread.
            activity.RunOnUiThread(() =>
            {
                mTitle.Visibility = ViewStates.Visible;
                mTitle.SetText(rsid);
            });
        }
        /// <summary>
        /// The value goes to SetBackgroundResource, so it must be a drawable or colour resource id,
        /// not a packed colour.
        /// </summary>
        public void setTitleBg(int color)
        {
            activity.RunOnUiThread(() =>
            {
                rl_titile.SetBackgroundResource(color);
            });
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="rsid"></param>
        public void setTitle(int rsid, int color)
        {
            activity.RunOnUiThread(() =>
            {
                mTitle.Visibility = ViewStates.Visible;
                mTitle.SetText(rsid);
                // Here the int is a packed ARGB colour, not a resource id: 0xFFFF0000 gives opaque
                // red.
                mTitle.SetTextColor(new Android.Graphics.Color(color));
            });
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="text"></param>
        public void setTitle(String text)
        {
            activity.RunOnUiThread(() =>
            {
                mTitle.Visibility = ViewStates.Visible;
                mTitle.Text = text;
            });
        }

        /// <summary>
        /// 设置控件显示和隐藏
        /// </summary>
        /// <param name="isShow"></param>
        public void setVis(Boolean isShow)
        {
            // Shows or hides only the left area (back text and image); the title and right side
            // stay as they are.
            activity.RunOnUiThread(() =>
            {
                if (isShow)
                {
                    ll_title_left.Visibility = ViewStates.Visible;//设置为显示的
                }
                else
                {
                    ll_title_left.Visibility = ViewStates.Gone;//设置为隐藏的
                }
            });

        }
        /// <summary>
        /// Hides the left area; Gone also frees its space in the layout.
        /// </summary>
        public void gone()
        {
            activity.RunOnUiThread(() =>
            {

                ll_title_left.Visibility = ViewStates.Gone;


            });
        }

        /// <summary>
        /// 设置左侧按钮文本
        /// </summary>
        /// <param name="rsid"></param>
        public void setLeftBtnText(int rsid)
        {
            // Calls the two-argument overload with false.
            setLeftBtnText(rsid, false);
        }

        /// <summary>
        /// Makes the back text and the left image visible, then sets the text from a string
        /// resource id.
        /// </summary>
        public void setLeftBtnText(int rsid, Boolean isView)
        {
            activity.RunOnUiThread(() =>
            {
                mBackBtn.Visibility = ViewStates.Visible;
                iv_title_left.Visibility = ViewStates.Visible;
                mBackBtn.SetText(rsid);
            });
        }

        public void setLeftBtnText(string rsid, Boolean isView)
        {
            activity.RunOnUiThread(() =>
            {
                mBackBtn.Visibility = ViewStates.Visible;
                iv_title_left.Visibility = ViewStates.Visible;
                mBackBtn.Text = rsid;
            });
        }

        /// <summary>
        /// 设置右侧按钮文本
        /// </summary>
        /// <param name="rsid"></param>
        public void setRightBtnText(int rsid)
        {
            // The right container starts hidden or empty, so it is made visible together with the
            // text.
            activity.RunOnUiThread(() =>
            {
                rl_title_right.Visibility = ViewStates.Visible;
                mRightBtn.Visibility = ViewStates.Visible;
                mRightBtn.SetText(rsid);
            });
        }

        public void setRightBtnText(string str)
        {
            activity.RunOnUiThread(() =>
            {
                rl_title_right.Visibility = ViewStates.Visible;
                mRightBtn.Visibility = ViewStates.Visible;

                mRightBtn.Text = str;
            });
        }

        /// <summary>
        /// 设置左侧button按钮的背景
        /// </summary>
        /// <param name="rsid"></param>
        public void setLeftImage(int rsid)
        {
            // Changes only the image; its visibility is left as it was.
            activity.RunOnUiThread(() =>
            {
                iv_title_left.SetImageResource(rsid);
            });
        }

        /// <summary>
        /// 设置右侧熬扭的背景-------
        /// </summary>
        /// <param name="rsid"></param>
        public void setRightImage(int rsid)
        {
            // Shows the right container and image before setting the drawable, so a right button
            // can be an icon only.
            activity.RunOnUiThread(() =>
            {
                rl_title_right.Visibility = ViewStates.Visible;
                mRightImage.Visibility = ViewStates.Visible;

                mRightImage.SetImageResource(rsid);
            });
        }

        /// <summary>
        /// Shows the image view in the title area and loads the given drawable resource into it.
        /// </summary>
        public void setTitleBackground(int rsid)
        {
            activity.RunOnUiThread(() =>
            {
                mTitleImg.Visibility = ViewStates.Visible;
                mTitleImg.SetImageResource(rsid);
            });
        }
    }
}
