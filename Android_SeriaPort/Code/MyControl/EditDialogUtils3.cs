/*
 * The same chained builder dialog as the single-field editor, but it inflates a different layout
 * and binds its field and error hint through the ids with a 3 suffix. Use it in the same order:
 * constructor, then builder(), then setters, then show(). Every setter depends on views that
 * builder() sets. The right button passes the dialog to EventConfirmClick, and the left button
 * cancels it.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Text.Method;
using System;

namespace Android_SeriaPort.Code.MyControl
{
    public class EditDialogUtils3
    {
        public delegate void ConfirmClick(Dialog dialog);

        public delegate void ConfirmTixingClick(Dialog dialog, string msg);

        private Context mContext;
        private Display display;
        private Dialog dialog;
        private LinearLayout lLayout_content;

        private TextView txt_title;
        private EditText txt_content3;
        private TextView tv_error_hint3;
        private TextView tv_text_tixing;
        private Button btn_left;
        private Button btn_right;
        public View img_line;

        public event ConfirmClick EventConfirmClick;



        public event ConfirmTixingClick EventConfirmTixingClick;

        /// <summary>
        /// Casts the context to MainActivity, which throws for any other context, and keeps its
        /// default display to size the dialog.
        /// </summary>
        public EditDialogUtils3(Context context)
        {
            this.mContext = context;
            MainActivity MainActivity = (MainActivity)context;
            display = MainActivity.Window.WindowManager.DefaultDisplay;
        }



        /// <summary>
        /// Inflates the layout again on each call, so fields refer to the newest dialog only.
        /// </summary>
        public EditDialogUtils3 builder()
        {
            // 获取Dialog布局
            View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.Dialog_edit_info_AdvancedManufacturer, null);

            // 获取自定义Dialog布局中的控件
            lLayout_content = view.FindViewById<LinearLayout>(Resource.Id.lLayout_content);

            txt_title = view.FindViewById<TextView>(Resource.Id.txt_title);
            txt_content3 = view.FindViewById<EditText>(Resource.Id.txt_content3);
            tv_error_hint3 = view.FindViewById<TextView>(Resource.Id.tv_error_hint3);
            btn_left = view.FindViewById<Button>(Resource.Id.btn_left);
            btn_right = view.FindViewById<Button>(Resource.Id.btn_right);
            img_line = view.FindViewById(Resource.Id.img_line);
            // 定义Dialog布局和参数
            dialog = new Dialog(mContext, Resource.Style.transparentFrameWindowStyle);
            // The dialog ignores outside touches; the content width is 80 percent of the display,
            // so 720 pixels gives 576.
            dialog.SetCanceledOnTouchOutside(false);
            lLayout_content.LayoutParameters = new FrameLayout.LayoutParams((int)(display.Width * 0.8), ViewGroup.LayoutParams.WrapContent);
            dialog.SetContentView(view);

            btn_left.Click += Btn_left_Click;
            btn_right.Click += Btn_right_Click;
            return this;
        }

        /// <summary>
        /// Raises the confirm event and leaves the dialog open until a handler closes it.
        /// </summary>
        private void Btn_right_Click(object sender, EventArgs e)
        {
            EventConfirmClick.Invoke(dialog);
        }

        /// <summary>
        /// Cancelling closes the dialog and skips the confirm event.
        /// </summary>
        private void Btn_left_Click(object sender, EventArgs e)
        {
            dialog.Cancel();
        }








        /// <summary>
        /// 设置是否有 Title
        /// </summary>
        /// <param name="isVis"></param>
        /// <returns></returns>
        public EditDialogUtils3 setTitleVis(bool isVis)
        {
            if (isVis)
            {
                txt_title.Visibility = ViewStates.Visible;
            }
            else
            {
                txt_title.Visibility = ViewStates.Gone;
            }
            return this;
        }

        public EditDialogUtils3 setTitleColor(int color)
        {
            return this;
        }

        public EditDialogUtils3 setTitleBgColor(int bgcolor)
        {
            txt_title.SetBackgroundResource(bgcolor);
            return this;
        }



        public EditDialogUtils3 setTitle(int title)
        {
            txt_title.SetText(title);

            return this;
        }

        public EditDialogUtils3 setTitle(string title)
        {
            txt_title.Text = title;
            return this;
        }



        public EditDialogUtils3 setContentColr(int color)
        {

            return this;
        }

        /// <summary>
        /// This hint overload takes a string resource id; the next one takes literal text.
        /// </summary>
        public EditDialogUtils3 setHintContent(int content)
        {
            txt_content3.SetHint(content);
            return this;
        }

        public EditDialogUtils3 setHintContent(string content)
        {
            txt_content3.Hint = content;
            return this;
        }



        public EditDialogUtils3 setType(InputTypes type)
        {
            txt_content3.InputType = type;
            return this;
        }

        /// <summary>
        /// Limits the field to the listed characters by replacing its key listener.
        /// </summary>
        public EditDialogUtils3 setDigits(string digits)
        {
            txt_content3.KeyListener = DigitsKeyListener.GetInstance(digits);
            return this;
        }

        /// <summary>
        /// 弹出提示框
        /// </summary>
        public void show()
        {
            // Only shows a dialog that builder() created and that is not already showing.
            if (dialog != null)
            {
                if (!dialog.IsShowing)
                {
                    //判断Dialog显示状态
                    // 显示Dialog
                    dialog.Show();
                }
            }
        }
    }
}
