/*
 * Provides the settings tab of the app. It inflates its layout once, wires a click handler to each
 * settings row, and refreshes the labels from App.config every time its view is requested.
 * Language, device type and lens type choices are written into the shared App.config and
 * serialized to App.AppConfigPath. Factory, internal, clear-error, manufacturer and board-reburn
 * screens are reached through password dialogs, and two flags remember a correct entry for as long
 * as this fragment instance lives. The remaining rows check for and install a newer APK in chunks
 * on a background thread, exit the process, or send repeated reset commands through
 * Constans.Manage while an instrument is connected.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using Android_Bluetooth;
using Android_Common;
using Android_Common.Model;
using Android_SeriaPort.Code.MyControl;
using Android_SeriaPort.Model;
using Java.IO;
using Java.Lang;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using static Android_SeriaPort.Code.MyControl.DeviceTypeDialogUtils;
using static Android_SeriaPort.Code.MyControl.LanguageDialogUtils;
using static Android_SeriaPort.Code.MyControl.TypeDialogUtils;
using ClientCompleted = Android_SeriaPort.Model.CallNetwork.ClientCompleted<Android_SeriaPort.Model.AndroidApkInfo>;
using String = System.String;
using Toast = Android.Widget.Toast;
using Uri = Android.Net.Uri;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Android_SeriaPort.Code.MyFragment
{
    /// <summary>
    /// The owning MainActivity is passed in through the constructor rather than read from the
    /// fragment host, because the handlers call its RunOnUiThread, Finish, FindViewById and
    /// homeFragment members directly.
    /// </summary>
    public class SetingFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Used as the context for dialogs, toasts and intents, and for marshalling background work
        /// back onto the UI thread.
        /// </summary>
        protected MainActivity mActivity;
        /// <summary>
        /// Cached root view; OnCreateView inflates only while this is null, so the row click
        /// handlers are attached exactly once even when the fragment's view is requested again.
        /// </summary>
        protected View view;

        /// <summary>
        /// True while the download dialog is open. ShowDownloadDialog sets it before starting the
        /// background task and the Cancel button clears it; Donwload checks it before each chunk,
        /// so a cancel stops further requests and skips writing and installing the file.
        /// </summary>
        bool DownloadStatue = false;
        //编辑框
        private EditText mEditPwd;
        /// <summary>
        /// EditDialog_EventConfirmClick3 and EditDialog_EventConfirmClick4 share this cached field
        /// and its error label, both taken from the EditDialogUtils3 layout.
        /// </summary>
        private EditText mEditPwd3;
        private EditText mEditPwd4;

        //展示一个Error的textview
        private TextView mTvError;
        private TextView mTvError3;
        private TextView mTvError4;
        /// <summary>
        /// 密码已经输入正确，不用再输入
        /// </summary>
        private bool isPwdConfirmed = false;
        /// <summary>
        /// isPwdConfirmed is shared by the factory, internal and clear-error rows, and
        /// isPwd3Confirmed by the manufacturer-advanced and board-reburn rows. A correct entry in
        /// any one dialog of a group unlocks every row in that group without asking again.
        /// </summary>
        private bool isPwd3Confirmed = false;

        /// <summary>
        /// Stores the activity reference only; the view and its handlers are built later, in
        /// OnCreateView.
        /// </summary>
        public SetingFragment(MainActivity ac)
        {
            this.mActivity = ac;
        }

        /**
         * 设置语言
         */
        private void setLanguage(Java.Util.Locale language)
        {
            // Switches the locale on the shared Resources configuration so that strings looked up
            // afterwards use the new language. MainActivity is then started again so that its
            // screens are rebuilt with those strings.
            Resources resources = this.Resources;
            DisplayMetrics dm = resources.DisplayMetrics;
            Configuration config = resources.Configuration;
            config.Locale = language;
            resources.UpdateConfiguration(config, dm);
            // The toast text is looked up after UpdateConfiguration, so it already uses the newly
            // selected language.
            Toast.MakeText(this.mActivity, GetString(Resource.String.setting_activity_Restart), ToastLength.Short).Show();
            Intent i = new Intent();
            i.SetClass(mActivity, typeof(Android_SeriaPort.MainActivity));
            //为了清空返回栈
            i.SetFlags(ActivityFlags.ClearTop);
            // With ClearTop, any activities that sit above an existing MainActivity in the task
            // are closed, so the user does not return to screens drawn in the old language.
            this.mActivity.StartActivity(i);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The base call is all this method does; all view setup is in OnCreateView.
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflation and handler wiring are guarded by the cached view, so a second call reuses
            // the same view and does not subscribe the handlers twice.
            if (view == null)
            {
                // attachToRoot is false because the fragment manager adds the returned view to the
                // container itself.
                view = inflater.Inflate(Resource.Layout.Fragment_Setting, container, false);
                // Each settings row is a RelativeLayout in Fragment_Setting, and every one of them
                // gets its own Click handler in this block.
                var Rl_language = view.FindViewById<RelativeLayout>(Resource.Id.Rl_language);
                Rl_language.Click += Rl_language_Click;
                var Rl_Exit = view.FindViewById<RelativeLayout>(Resource.Id.Rl_Exit);
                Rl_Exit.Click += Rl_Exit_Click;
                var Rl_factory_setting = view.FindViewById<RelativeLayout>(Resource.Id.Rl_factory_setting);
                Rl_factory_setting.Click += Rl_factory_setting_Click;
                var Rl_Clear_Alarm = view.FindViewById<RelativeLayout>(Resource.Id.Rl_Clear_Alarm);
                Rl_Clear_Alarm.Click += BT_Clear_Alarm;
                var Rl_internal_setting = view.FindViewById<RelativeLayout>(Resource.Id.Rl_internal_setting);
                Rl_internal_setting.Click += Rl_internal_setting_Click;
                var Rl_Manufacturer_Advanced = view.FindViewById<RelativeLayout>(Resource.Id.Rl_Manufacturer_Advanced_Settings);
                Rl_Manufacturer_Advanced.Click += Rl_Manufacturer_Advanced_Settings;
                var Rl_clearError_setting = view.FindViewById<RelativeLayout>(Resource.Id.Rl_clearError_setting);
                Rl_clearError_setting.Click += Rl_clearError_setting_Click;
                var Rl_lens_type = view.FindViewById<RelativeLayout>(Resource.Id.Rl_lens_type);
                Rl_lens_type.Click += Rl_lens_type_Click;
                var Rl_DeviceType = view.FindViewById<RelativeLayout>(Resource.Id.Rl_DeviceType);
                Rl_DeviceType.Click += Rl_DeviceType_Click;
                var rl_ReburningTheBoardProgram = view.FindViewById<RelativeLayout>(Resource.Id.rl_ReburningTheBoardProgram);
                rl_ReburningTheBoardProgram.Click += rl_ReburningTheBoardProgramClick;
                var Rl_version_update = view.FindViewById<RelativeLayout>(Resource.Id.Rl_version_update);
                Rl_version_update.Click += Rl_version_update_Click;
                var Rl_Ruler = view.FindViewById<RelativeLayout>(Resource.Id.Rl_Ruler);
                Rl_Ruler.Click += Rl_Ruler_Click;
            }

            // The labels below are refreshed on every call, so coming back to this tab shows the
            // values currently held in App.config.
            var btName = view.FindViewById<TextView>(Resource.Id.tvBtName);
            // An empty BluetoothName leaves the label with the text it was given by the layout.
            if(App.config.BluetoothName != "")
            {
                btName.Text = App.config.BluetoothName;
            }            
            var language = view.FindViewById<TextView>(Resource.Id.tvLanuage);
            // LanguageID 1 shows English and any other value shows Chinese. Rl_language_Click maps
            // the chosen positions onto the same IDs.
            if (App.config.LanguageID == 1)
            {
                language.Text = "English";
            }
            else
            {
                language.Text = "中文简体";
            }
            var lensType = view.FindViewById<TextView>(Resource.Id.tvLensType);
            // Both 0 and -1 show the NL label, 1 shows PL, and any other value leaves the label
            // unchanged.
            if (App.config.LensTypeID == 0 || App.config.LensTypeID == -1)
                lensType.Text = GetString(Resource.String.Setting_NL);
            else if (App.config.LensTypeID == 1)
                lensType.Text = GetString(Resource.String.Setting_PL);
            var tvDevice = view.FindViewById<TextView>(Resource.Id.tvDevice);
            // Device type follows the same mapping as the lens type: 0 or -1 shows the first
            // model, 1 shows the second, and other values leave the label unchanged.
            if (App.config.DeviceTypeID == 0 || App.config.DeviceTypeID == -1)
                tvDevice.Text = GetString(Resource.String.setting_Bigang);
            else if (App.config.DeviceTypeID == 1)
                tvDevice.Text = GetString(Resource.String.setting_rstong);
            return view;
        }
        private void Rl_DeviceType_Click(object sender, EventArgs e)
        {
            // The dialog reports the chosen list position. Choosing the type that is already set
            // does nothing, so the config is not rewritten.
            DeviceTypeDialogUtils.creatDialogForDeviceType(mActivity, (position) =>
            {
                if (App.config.DeviceTypeID != position)
                {
                    // Picking device position 0 also forces the lens type to 0, and picking
                    // position 1 forces it to 1. Both labels and the icon on the home screen
                    // change together.
                    if (position == 0)
                    {
                        //设备型号调为“英控型”时，配镜类型莫夫认调为“近视”
                        view.FindViewById<TextView>(Resource.Id.tvDevice).Text = GetString(Resource.String.setting_Bigang);

                        // Reaches into the home fragment's cached view, so that fragment must
                        // already have created its view before this dialog is used.
                        var imgType = mActivity.homeFragment.view.FindViewById<ImageView>(Resource.Id.imgType);
                        imgType.SetImageResource(Resource.Drawable.YK_Icon);

                        view.FindViewById<TextView>(Resource.Id.tvLensType).Text = GetString(Resource.String.Setting_NL);
                        // The forced lens type is only assigned to App.config here. It is saved
                        // together with DeviceTypeID by the single Serialize call below.
                        App.config.LensTypeID = 0;
                    }
                    else if (position == 1)
                    {
                        //设备型号调为“RS振”时，配镜类型默认调为“远视”
                        view.FindViewById<TextView>(Resource.Id.tvDevice).Text = GetString(Resource.String.setting_rstong);

                        // Swaps the home screen's type icon to the second model's drawable, in
                        // step with the device label above.
                        var imgType = mActivity.homeFragment.view.FindViewById<ImageView>(Resource.Id.imgType);
                        imgType.SetImageResource(Resource.Drawable.rs_icon);

                        view.FindViewById<TextView>(Resource.Id.tvLensType).Text = GetString(Resource.String.Setting_PL);
                        App.config.LensTypeID = 1;
                    }

                    if (App.config == null)
                    {
                        App.config = new ConfigModel();
                    }
                    // The whole ConfigModel is serialized, so the lens type changed in the branch
                    // above is written to App.AppConfigPath in the same file write.
                    App.config.DeviceTypeID = position;
                    ObjectSerialize<ConfigModel> obj = new ObjectSerialize<ConfigModel>(App.AppConfigPath);
                    obj.Serialize(App.config);
                }
            });
        }

        /// <summary>
        /// 配镜类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rl_lens_type_Click(object sender, EventArgs e)
        {
            // Changes only the lens type label and LensTypeID. The device type and the home icon
            // stay as they are.
            TypeDialogUtils.creatDialogForLeansType(mActivity, (position) =>
            {
                if (App.config.LensTypeID != position)
                {                    
                        // Positions other than 0 and 1 leave the label unchanged but are still
                        // saved as LensTypeID.
                        if (position == 0) {

                        view.FindViewById<TextView>(Resource.Id.tvLensType).Text = GetString(Resource.String.Setting_NL);
                    }
                    else if (position == 1)
                    {
                        view.FindViewById<TextView>(Resource.Id.tvLensType).Text = GetString(Resource.String.Setting_PL);
                    }

                    if (App.config == null)
                    {
                        App.config = new ConfigModel();
                    }
                    // Persists the change right away, so the new lens type survives a restart of
                    // the app.
                    App.config.LensTypeID = position;
                    ObjectSerialize<ConfigModel> obj = new ObjectSerialize<ConfigModel>(App.AppConfigPath);
                    obj.Serialize(App.config);
                }
            });
        }

        /// <summary>
        /// A new password dialog object is built on every tap, but it is shown only while
        /// isPwdConfirmed is false. After a correct entry, the tap opens ClearErrorlActivity
        /// directly.
        /// </summary>
        private void Rl_clearError_setting_Click(object sender, EventArgs e)
        {
            // The confirm handler is subscribed to this fresh dialog object and receives the
            // dialog instance it should read its fields from.
            EditDialogUtils dialogUtils = new EditDialogUtils(mActivity);
            dialogUtils.EventConfirmClick += EditDialog_EventConfirmClick2;
            if (!isPwdConfirmed)
            {
                dialogUtils.builder().setTitle(Resource.String.Para_Tip).show();
            }
            else
            {
                Intent intent = new Intent(mActivity, typeof(ClearErrorlActivity));
                // Every password-gated screen in this fragment receives the same "value" extra of
                // 11.
                intent.PutExtra("value", 11);
                StartActivity(intent);
            }
        }
        /// <summary>
        /// Caches the password field and the error label of the dialog that raised the event. A new
        /// dialog has a new EditText, so the reference comparison re-caches the views and attaches
        /// the TextChanged listener once per dialog. A wrong entry shows the error and clears the
        /// field, and the error is hidden again once the user types a first character.
        /// </summary>
        private void EditDialog_EventConfirmClick2(Android.App.Dialog dialog)
        {

            if (mEditPwd != dialog.FindViewById<EditText>(Resource.Id.edit_pwd))
            {
                mEditPwd = dialog.FindViewById<EditText>(Resource.Id.edit_pwd);
                mTvError = dialog.FindViewById<TextView>(Resource.Id.tv_error);
                mEditPwd.TextChanged += (senders, ee) =>
                {
                    // Clearing the field after a wrong entry fires TextChanged with length 0,
                    // which leaves the error visible. It only disappears when the length reaches 1
                    // again.
                    if (mEditPwd.Text.Length == 1)
                    {
                        mTvError.Visibility = ViewStates.Gone;
                    }
                };
            }
            var pwd = mEditPwd.Text;
            // The entered text is compared with a fixed string. A match sets isPwdConfirmed, so
            // the factory and internal rows skip their dialog from then on as well.
            if (pwd== "85225225")
            {
                isPwdConfirmed = true;
                Intent intent = new Intent(mActivity, typeof(ClearErrorlActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
                // The dialog is closed only after a correct entry. On a wrong one it stays open
                // for another attempt.
                dialog.Cancel();

            }
            else
            {
                // On a mismatch the error text is shown and the field is emptied, so the next
                // attempt starts from an empty field.
                mTvError.Visibility = ViewStates.Visible;
                mTvError.Text = GetString(Resource.String.Para_ErrorMsg);
                mEditPwd.Text = "";
            }
        }
        /// <summary>
        /// Same gate as the clear-error row, but the destination is InternalActivity.
        /// </summary>
        private void Rl_internal_setting_Click(object sender, EventArgs e)
        {
            EditDialogUtils dialogUtils = new EditDialogUtils(mActivity);
            dialogUtils.EventConfirmClick += EditDialog_EventConfirmClick1;
            if (!isPwdConfirmed)
            {
                dialogUtils.builder().setTitle(Resource.String.Para_Tip).show();
            }
            else
            {
                Intent intent = new Intent(mActivity, typeof(InternalActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
            }
        }
        /// <summary>
        /// Works the same way as EditDialog_EventConfirmClick2 with the same password, but after a
        /// match it opens InternalActivity.
        /// </summary>
        private void EditDialog_EventConfirmClick1(Android.App.Dialog dialog)
        {

            if (mEditPwd != dialog.FindViewById<EditText>(Resource.Id.edit_pwd))
            {
                mEditPwd = dialog.FindViewById<EditText>(Resource.Id.edit_pwd);
                mTvError = dialog.FindViewById<TextView>(Resource.Id.tv_error);
                mEditPwd.TextChanged += (senders, ee) =>
                {
                    if (mEditPwd.Text.Length == 1)
                    {
                        mTvError.Visibility = ViewStates.Gone;
                    }
                };
            }
            var pwd = mEditPwd.Text;
            if (pwd == "85225225")
            {
                isPwdConfirmed = true;
                Intent intent = new Intent(mActivity, typeof(InternalActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
                dialog.Cancel();

            }
            else
            {
                mTvError.Visibility = ViewStates.Visible;
                mTvError.Text = GetString(Resource.String.Para_ErrorMsg);
                mEditPwd.Text = "";
            }
        }

        /// <summary>
        /// Reads edit_pwd3 and tv_error3 from the EditDialogUtils3 layout and compares the text
        /// with a second fixed string. A match sets isPwd3Confirmed and opens
        /// AdvancedManufacturerActivity.
        /// </summary>
        private void EditDialog_EventConfirmClick3(Android.App.Dialog dialog)
        {
            if (mEditPwd3 != dialog.FindViewById<EditText>(Resource.Id.edit_pwd3))
            {
                mEditPwd3 = dialog.FindViewById<EditText>(Resource.Id.edit_pwd3);
                mTvError3 = dialog.FindViewById<TextView>(Resource.Id.tv_error3);
                // Attached only when a new dialog instance is cached, which keeps one listener per
                // dialog's field.
                mEditPwd3.TextChanged += (senders, ee) =>
                {
                    if (mEditPwd3.Text.Length == 1)
                    {
                        mTvError3.Visibility = ViewStates.Gone;
                    }
                };
            }
            var pwd = mEditPwd3.Text;
            if (pwd == "68531046")
            {
                isPwd3Confirmed = true;
                Intent intent = new Intent(mActivity, typeof(AdvancedManufacturerActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
                dialog.Cancel();

            }
            else
            {
                mTvError3.Visibility = ViewStates.Visible;
                mTvError3.Text = GetString(Resource.String.Para_ErrorMsg);
                mEditPwd3.Text = "";
            }

        }
        /// <summary>
        /// Uses the second dialog type and the second flag, so the first password does not unlock
        /// this row.
        /// </summary>
        private void Rl_Manufacturer_Advanced_Settings(object sender, EventArgs e)
        {
            EditDialogUtils3 dialogUtils = new EditDialogUtils3(mActivity);
            dialogUtils.EventConfirmClick += EditDialog_EventConfirmClick3;
            if (!isPwd3Confirmed)
            {
                dialogUtils.builder().setTitle(Resource.String.click_here_to_save).show();
            }
            else
            {
                Intent intent = new Intent(mActivity, typeof(AdvancedManufacturerActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Same check as EditDialog_EventConfirmClick3, with the same string and flag, but after a
        /// match it opens UpdateBoardProgramActivity. Entering the password in either dialog
        /// therefore unlocks both rows.
        /// </summary>
        private void EditDialog_EventConfirmClick4(Android.App.Dialog dialog)
        {
            if (mEditPwd3 != dialog.FindViewById<EditText>(Resource.Id.edit_pwd3))
            {
                mEditPwd3 = dialog.FindViewById<EditText>(Resource.Id.edit_pwd3);
                mTvError3 = dialog.FindViewById<TextView>(Resource.Id.tv_error3);
                mEditPwd3.TextChanged += (senders, ee) =>
                {
                    if (mEditPwd3.Text.Length == 1)
                    {
                        mTvError3.Visibility = ViewStates.Gone;
                    }
                };
            }
            var pwd = mEditPwd3.Text;
            if (pwd == "68531046")
            {
                isPwd3Confirmed = true;
                Intent intent = new Intent(mActivity, typeof(UpdateBoardProgramActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
                dialog.Cancel();

            }
            else
            {
                mTvError3.Visibility = ViewStates.Visible;
                mTvError3.Text = GetString(Resource.String.Para_ErrorMsg);
                mEditPwd3.Text = "";
            }

        }
        /// <summary>
        /// Shows the activity's BarLayout overlay, then asks the server for version information
        /// asynchronously. Any difference between the installed VersionName and the server's
        /// version string offers an update, since the two are compared as strings and not ordered.
        /// For example, installed "1.2" against a server "1.1" still prompts.
        /// </summary>
        private void Rl_version_update_Click(object sender, EventArgs e)
        {
            var ProgessR = mActivity.FindViewById<FrameLayout>(Resource.Id.BarLayout);
            ProgessR.Visibility = ViewStates.Visible;
            //获取APP版本号
            string ThisVersion = this.Context.PackageManager.GetPackageInfo(this.Context.PackageName, Android.Content.PM.PackageInfoFlags.Activities).VersionName;
            // The callback branches on the WebExceptionStatus value. Success compares versions,
            // three failure statuses each show their own toast, and any other status shows
            // nothing.
            CallNetwork.GetVersion<AndroidInfo>((info, status) =>
            {
                if (status == WebExceptionStatus.Success)
                {
                    if (ThisVersion != info.Version)
                    {
                        AlertDialog.Builder builder = new AlertDialog.Builder(this.Context);
                        builder.SetTitle(Resource.String.Update_Title);
                        // Not cancelable, so the prompt can only be closed with one of its two
                        // buttons.
                        builder.SetCancelable(false);
                        // The message joins the installed version and the server version into one
                        // line, with the labels taken from string resources.
                        builder.SetMessage(GetString(Resource.String.Getversioninformation_version) + ThisVersion + "，" + GetString(Resource.String.latestedition_version) + info.Version);
                        builder.SetPositiveButton(Resource.String.gengxinbanben, (s, t) =>
                        {
                            //开启更新下载任务
                            ShowDownloadDialog();
                        });
                        // Declining only dismisses the dialog and starts no download.
                        builder.SetNegativeButton(Resource.String.gengxinbanben_no, (s, v) =>
                        {
                            ((AlertDialog)s).Dismiss();
                        });
                        // The update prompt appears only when the two version strings differ;
                        // equal strings show the "newest version" toast instead.
                        builder.Create().Show();
                    }
                    else
                    {
                        // Equal version strings lead here, to a toast that repeats the installed
                        // version.
                        Toast.MakeText(mActivity, GetString(Resource.String.GetNewestversioninformation_version_number) + ThisVersion, ToastLength.Short).Show();
                    }
                }
                else if (status == WebExceptionStatus.ConnectFailure)
                {
                    Toast.MakeText(mActivity, Resource.String.ConnectFailure, ToastLength.Short).Show();
                }
                else if (status == WebExceptionStatus.UnknownError)
                {
                    Toast.MakeText(mActivity, Resource.String.ProtocolError, ToastLength.Short).Show();
                }
                else if (status == WebExceptionStatus.Timeout)
                {
                    Toast.MakeText(mActivity, Resource.String.Timeout, ToastLength.Short).Show();
                }

                // Runs after every status branch, so the overlay is hidden whether the check
                // succeeded, failed or returned an unhandled status.
                ProgessR.Visibility = ViewStates.Gone;
            });
        }
        /// <summary>
        /// Sets DownloadStatue before the background task starts, so the loop in Donwload sees it
        /// as true. The progress bar and status label are handed to that task, which updates them
        /// only through RunOnUiThread.
        /// </summary>
        private void ShowDownloadDialog()
        {
            this.DownloadStatue = true;
            AlertDialog.Builder builder = new AlertDialog.Builder(this.Context);
            builder.SetTitle(Resource.String.downloading);
            LayoutInflater inflater = LayoutInflater.From(this.Context);
            View v = inflater.Inflate(Resource.Layout.Dialog_Progress, null);
            var mProgress = v.FindViewById<ProgressBar>(Resource.Id.update_progress);
            var txtStatus = v.FindViewById<TextView>(Resource.Id.txtStatus);
            builder.SetView(v);
            builder.SetCancelable(false);
            // Clearing the flag makes the loop stop before its next chunk. Bytes already
            // downloaded are dropped, and no file is written.
            builder.SetNegativeButton(Resource.String.cancle, (s, e) =>
            {
                this.DownloadStatue = false;
                AlertDialog dialog = (AlertDialog)s;
                dialog.Dismiss();
            });
            // Shown before the background task starts, so the progress views are on screen when
            // the first UI update arrives.
            builder.Show();
            // 开启异步线程
            Task.Run(() =>
            {
                Donwload(mProgress, txtStatus);
            });
        }
        /// <summary>
        /// Gets the total length again, then downloads the APK in chunks of Lenght/100 bytes. For
        /// Lenght 1055 the chunk size is 10, so count is 105 with a rest of 5, which raises count
        /// to 106. Requests 1 to 105 cover 0 to 1050 in steps of 10, and the last one covers 1050
        /// to 1055. For Lenght 1050, count stays 105 and the last request covers 1040 to 1050.
        /// </summary>
        private async void Donwload(ProgressBar mProgress, TextView txtStatus)
        {
            AndroidInfo info = CallNetwork.GetVersion<AndroidInfo>();

            int a_lenght = Convert.ToInt32(info.Lenght / 100);
            long index = 0;
            long count = info.Lenght / a_lenght;
            long rest = info.Lenght % a_lenght;
            if (rest != 0)
            {
                count++;
            }

            // The progress maximum is the chunk count, so each finished chunk advances the bar by
            // one. The views belong to the UI thread, so the change is posted there.
            mActivity.RunOnUiThread(() =>
            {
                mProgress.Min = 0;
                mProgress.Max = (int)count;
            });

            // The whole APK is kept in memory until every chunk has arrived.
            List<byte> list = new List<byte>();

            for (int i = 1; i <= count; i++)
            {
                // Checked before each request, so a cancel takes effect at the next chunk
                // boundary.
                if (!this.DownloadStatue)
                {
                    break;
                }
                AndroidApkInfo aInfo = null;
                // Every chunk but the last asks for a fixed-size range and moves index forward.
                // The last one asks from index up to the full length, which also covers a shorter
                // remainder.
                if (i < count)
                {
                    //请求一段数据，并指向下一个头地址
                    aInfo = CallNetwork.GetApk<AndroidApkInfo>(index, index + a_lenght);
                    index += a_lenght;
                }
                else if (i == count)
                {
                    aInfo = CallNetwork.GetApk<AndroidApkInfo>(index, info.Lenght);
                    index += rest;
                }
                //合并字节块
                list.AddRange(Convert.FromBase64String(aInfo.FileDataBase64));

                mActivity.RunOnUiThread(() =>
                {
                    // The percentage is Round(progress / count, 2) × 100; for example, 53 of 106
                    // chunks gives Round(0.5, 2) × 100 = 50, shown as "50%".
                    mProgress.Progress++;
                    txtStatus.Text = ((System.Math.Round(Convert.ToSingle(mProgress.Progress) / Convert.ToSingle(count), 2) * 100).ToString() + "%");
                });
            }
            // Reached only when every chunk was fetched without a cancel; otherwise nothing is
            // written or installed.
            if (this.DownloadStatue)
            {
                mActivity.RunOnUiThread(() =>
                {
                    txtStatus.Text = GetString(Resource.String.Install);
                });
                // File.Create truncates any earlier newApk.apk in the app's external Downloads
                // directory, so a repeated update replaces the old download.
                var fileStream = System.IO.File.Create(this.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).AbsolutePath + "/newApk.apk");
                fileStream.Write(list.ToArray(), 0, list.Count);
                fileStream.Close();

                // The short pauses keep each status message on screen long enough to be read
                // before the installer opens.
                await Task.Delay(500);
                mActivity.RunOnUiThread(() =>
                {
                    txtStatus.Text = GetString(Resource.String.GetExternalFilesDir_newApk_apk);
                });
                await Task.Delay(1000);

                Java.IO.File apkFile = new Java.IO.File(this.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).AbsolutePath + "/newApk.apk");
                // A VIEW intent with the package-archive MIME type opens the system installer.
                // NewTask is added because the intent is started from a Context, and
                // GrantReadUriPermission lets the installer read the content URI.
                Intent installApkIntent = new Intent("android.intent.action.VIEW");
                installApkIntent.AddFlags(ActivityFlags.NewTask);
                installApkIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
                {
                    //通过FileProvider创建一个content类型的Uri(Android7.0之后)
                    var packageName = this.Context.ApplicationContext.PackageName;
                    string auth = new System.Text.StringBuilder(packageName).Append(".fileprovider").ToString();
                    Uri apkUri = FileProvider.GetUriForFile(this.Context, auth, apkFile);
                    installApkIntent.SetDataAndType(apkUri, "application/vnd.android.package-archive");
                }
                else
                {
                    installApkIntent.SetDataAndType(Uri.FromFile(apkFile), "application/vnd.android.package-archive");
                }
                // After the installer has been launched, this app finishes its activity and kills
                // its own process one second later.
                this.Context.StartActivity(installApkIntent);
                //.确认安装完毕就退出当前软件
                await Task.Delay(1000);
                mActivity.Finish();
                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            }
        }
        /// <summary>
        /// Finishes the activity, then ends the process. The steps run in this order so that the
        /// activity is finished before its process is killed.
        /// </summary>
        private void Rl_Exit_Click(object sender, EventArgs e)
        {
            mActivity.Finish();
            //退出此进程，app释放所有资源
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            //退出jVM，释放所占内存资源
            JavaSystem.Exit(0);
        }
        /// <summary>
        /// Same password group as the internal and clear-error rows, but the destination is
        /// FactoryActivity.
        /// </summary>
        private void Rl_factory_setting_Click(object sender, EventArgs e)
        {
            EditDialogUtils dialogUtils = new EditDialogUtils(mActivity);
            dialogUtils.EventConfirmClick += EditDialog_EventConfirmClick;
            if (!isPwdConfirmed)
            {
                dialogUtils.builder().setTitle(Resource.String.Para_Tip).show();
            }
            else
            {
                Intent intent = new Intent(mActivity, typeof(FactoryActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
            }
        }
        /// <summary>
        /// Handles the factory-setting dialog with the same caching, listener and fixed string as
        /// the other first-group handlers. A match opens FactoryActivity and sets the shared
        /// isPwdConfirmed flag.
        /// </summary>
        private void EditDialog_EventConfirmClick(Android.App.Dialog dialog)
        {

            if (mEditPwd != dialog.FindViewById<EditText>(Resource.Id.edit_pwd))
            {
                mEditPwd = dialog.FindViewById<EditText>(Resource.Id.edit_pwd);
                mTvError = dialog.FindViewById<TextView>(Resource.Id.tv_error);
                mEditPwd.TextChanged += (senders, ee) =>
                {
                    if (mEditPwd.Text.Length == 1)
                    {
                        mTvError.Visibility = ViewStates.Gone;
                    }
                };
            }
            var pwd = mEditPwd.Text;
            if (pwd == "85225225")
            {
                isPwdConfirmed = true;
                Intent intent = new Intent(mActivity, typeof(FactoryActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
                dialog.Cancel();
            }
            else
            {
                mTvError.Visibility = ViewStates.Visible;
                mTvError.Text = GetString(Resource.String.Para_ErrorMsg);
                mEditPwd.Text = "";
            }
        }

        /// <summary>
        /// Position 0 chooses Chinese and any other position chooses English, which matches how
        /// OnCreateView reads LanguageID back. setLanguage restarts MainActivity before the new
        /// LanguageID is saved a few lines further down in the same callback.
        /// </summary>
        private void Rl_language_Click(object sender, EventArgs e)
        {
            LanguageDialogUtils.creatDialogForLanguage(mActivity, (position) =>
            {

                // Choosing the language that is already active does nothing, so no restart is
                // triggered.
                if (App.config.LanguageID != position)
                {
                    if (position == 0)
                    {
                        view.FindViewById<TextView>(Resource.Id.tvLanuage).Text = "中文简体";
                        setLanguage(Java.Util.Locale.Chinese);
                    }
                    else
                    {
                        view.FindViewById<TextView>(Resource.Id.tvLanuage).Text = "English";
                        setLanguage(Java.Util.Locale.English);
                    }

                    if (App.config == null)
                    {
                        App.config = new ConfigModel();
                    }
                    // Saving LanguageID lets OnCreateView show the right language label the next
                    // time the view is built.
                    App.config.LanguageID = position;
                    ObjectSerialize<ConfigModel> obj = new ObjectSerialize<ConfigModel>(App.AppConfigPath);
                    obj.Serialize(App.config);
                }
            });
        }

        /// <summary>
        /// Does something only while Constans.IsConnection is true; when no instrument is connected
        /// the tap has no effect. A yes/no dialog guards the command burst.
        /// </summary>
        private void BT_Clear_Alarm(object sender, EventArgs e)
        {
            if (Constans.IsConnection)
            {// 如果连接上仪器

                // 弹出窗
                AlertDialog.Builder builder = new AlertDialog.Builder(this.Context);
                builder.SetTitle(Resource.String.Main_Tip);
                string message = GetString(Resource.String.GetClearMenuThreeData);
                builder.SetMessage(message);
                LayoutInflater inflater = LayoutInflater.From(this.Context);

                View v = inflater.Inflate(Resource.Layout.dialog_text, null);

                builder.SetView(v);
                builder.SetCancelable(false);
                // The yes button runs the burst on a thread-pool task, so the 300 ms sleeps do not
                // block the UI thread.
                builder.SetPositiveButton("是", (ac, args) =>
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            // The alarm counters on HomeFragment are zeroed before any command is
                            // sent.
                            HomeFragment.intGuangMinA_Limit_BaoJing = 0;
                            HomeFragment.intGuangMinB_Limit_BaoJing = 0;
                            //发送清除报警信息
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01);
                            Java.Lang.Thread.Sleep(300);

                            // The flag is cleared both here and in the catch block, so it ends up
                            // false on either path.
                            Constans.TaskReadDataIsStop = false;
                            App.AddRecprLog(GetString(Resource.String.cmdcd), Color.Gray);
                            mActivity.RunOnUiThread(() =>
                            {
                                Toast.MakeText(this.Context, GetString(Resource.String.cmdcd), ToastLength.Short).Show();
                            });

                            //提醒事项只在UI线程上修改
                            mActivity.RunOnUiThread(() =>
                            {
                                InitLastReminderTime();
                                InitChoiceReminderTime();
                                InitClearReminderTime();
                                MainActivity.strClearChoiceReminderTime = DateTime.Now.ToString();
                            });
                        }
                        catch
                        {
                            Constans.TaskReadDataIsStop = false;
                            mActivity.RunOnUiThread(() =>
                            {
                                Toast.MakeText(this.Context, GetString(Resource.String.cmdc), ToastLength.Short).Show();
                            });
                        }
                    });
                });
                // Choosing "no" only adds a log entry; no command is sent.
                builder.SetNegativeButton("否", (by, args) =>
                {
                    App.AddRecprLog(GetString(Resource.String.cmdce), Color.Gray);
                });
                builder.Show();
            }
        }


        /// <summary>
        /// Sends seven resetcorrection writes 100 ms apart on a background task. The UI side waits
        /// 4000 ms on its own timer and then shows the toast, so the toast does not track whether
        /// the writes have finished. When no instrument is connected it shows the not-connected
        /// toast at once.
        /// </summary>
        private async void Rl_Ruler_Click(object sender, EventArgs e)
        {
            if (Constans.IsConnection)
            {
                Task.Run(async () =>
                {
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    Constans.Manage.Write((int)CMD.resetcorrection, 0x01);
                    await Task.Delay(100);
                    App.AddRecprLog(GetString(Resource.String.cmdca), Color.Gray);
                });
                // Awaited on the UI context, so the toast after the delay is created on the UI
                // thread.
                await Task.Delay(4000);
                Toast.MakeText(this.mActivity, GetString(Resource.String.cmdca), ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(mActivity, GetString(Resource.String.cmdc), ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Shares the second password group with the manufacturer-advanced row, so a correct entry
        /// in either one unlocks both.
        /// </summary>
        private void rl_ReburningTheBoardProgramClick(object sender, EventArgs e)
        {
            EditDialogUtils3 dialogUtils = new EditDialogUtils3(mActivity);
            dialogUtils.EventConfirmClick += EditDialog_EventConfirmClick4;
            if (!isPwd3Confirmed)
            {
                dialogUtils.builder().setTitle(Resource.String.click_here_to_save).show();
            }
            else
            {
                Intent intent = new Intent(mActivity, typeof(UpdateBoardProgramActivity));
                intent.PutExtra("value", 11);
                StartActivity(intent);
            }
        }
        /// <summary>
        /// 初始化上一次提醒时间
        /// </summary>
        private void InitLastReminderTime()
        {
            // Clears the dictionary first, because Add throws on a key that is already present. It
            // is then reseeded with the keys "1" to "13", each with an empty value.
            MainActivity.dicLastReminderTime.Clear();
            MainActivity.dicLastReminderTime.Add("1", "");
            MainActivity.dicLastReminderTime.Add("2", "");
            MainActivity.dicLastReminderTime.Add("3", "");
            MainActivity.dicLastReminderTime.Add("4", "");
            MainActivity.dicLastReminderTime.Add("5", "");
            MainActivity.dicLastReminderTime.Add("6", "");
            MainActivity.dicLastReminderTime.Add("7", "");
            MainActivity.dicLastReminderTime.Add("8", "");
            MainActivity.dicLastReminderTime.Add("9", "");
            MainActivity.dicLastReminderTime.Add("10", "");
            MainActivity.dicLastReminderTime.Add("11", "");
            MainActivity.dicLastReminderTime.Add("12", "");
            MainActivity.dicLastReminderTime.Add("13", "");
        }
        /// <summary>
        /// 初始化选择了高亮的提醒信息
        /// </summary>
        private void InitChoiceReminderTime()
        {
            // Uses the same clear-and-reseed pattern as InitLastReminderTime, here for the keys
            // "1" to "13" of the choice dictionary.
            MainActivity.dicChoiceReminderTime.Clear();
            MainActivity.dicChoiceReminderTime.Add("1", "");
            MainActivity.dicChoiceReminderTime.Add("2", "");
            MainActivity.dicChoiceReminderTime.Add("3", "");
            MainActivity.dicChoiceReminderTime.Add("4", "");
            MainActivity.dicChoiceReminderTime.Add("5", "");
            MainActivity.dicChoiceReminderTime.Add("6", "");
            MainActivity.dicChoiceReminderTime.Add("7", "");
            MainActivity.dicChoiceReminderTime.Add("8", "");
            MainActivity.dicChoiceReminderTime.Add("9", "");
            MainActivity.dicChoiceReminderTime.Add("10", "");
            MainActivity.dicChoiceReminderTime.Add("11", "");
            MainActivity.dicChoiceReminderTime.Add("12", "");
            MainActivity.dicChoiceReminderTime.Add("13", "");
        }
        /// <summary>
        /// 初始化清除报警选择框中，哪些信息被选中了
        /// </summary>
        private void InitClearReminderTime()
        {
            // Uses the same clear-and-reseed pattern for the clear dictionary, so all three
            // dictionaries end up with the same 13 empty entries.
            MainActivity.dicClearReminderTime.Clear();
            MainActivity.dicClearReminderTime.Add("1", "");
            MainActivity.dicClearReminderTime.Add("2", "");
            MainActivity.dicClearReminderTime.Add("3", "");
            MainActivity.dicClearReminderTime.Add("4", "");
            MainActivity.dicClearReminderTime.Add("5", "");
            MainActivity.dicClearReminderTime.Add("6", "");
            MainActivity.dicClearReminderTime.Add("7", "");
            MainActivity.dicClearReminderTime.Add("8", "");
            MainActivity.dicClearReminderTime.Add("9", "");
            MainActivity.dicClearReminderTime.Add("10", "");
            MainActivity.dicClearReminderTime.Add("11", "");
            MainActivity.dicClearReminderTime.Add("12", "");
            MainActivity.dicClearReminderTime.Add("13", "");
        }
    }
}
