/*
 * Shows four device parameters for editing and writes back any that changed. InitUI starts a
 * background wait that sets Constans.RealAll and polls every 200 ms until the flag is cleared
 * elsewhere. Only then, on the UI thread, are the text boxes looked up and filled from App.config,
 * the return handler attached and the OK button enabled. The OK handler, wired in InitEvent,
 * validates the boxes and scales each value to an integer. It sends each changed value through
 * Constans.Manage.Write with a pause, then saves App.config to App.AppConfigPath and closes;
 * Constans.TaskReadDataIsStop, shared with the other activities, is set and cleared around these
 * steps.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Widget;
using Android_Bluetooth;
using Android_Bluetooth.Code;
using Android_Common;
using static Android_Common.App;
namespace Android_SeriaPort
{
    /// <summary>
    /// Activity for the manufacturer parameter screen; the layout passed to BaseActivity supplies
    /// every view looked up below.
    /// </summary>
    [Activity(Label = "AdvancedManufacturerActivity", Theme = "@style/NoTitleTheme")]
    public class AdvancedManufacturerActivity : BaseActivity
    {
        private Button bt_IntSetingOK, bt_IntSetingReturn;
        /// <summary>
        /// The four boxes used below stay null until the wait in InitUI completes, which is why the
        /// OK button is enabled only at that same moment.
        /// </summary>
        private EditText et_TemperatureCoefficientCuttingProtectiveMirror, et_TemperatureCoefficientCollimatorProtectiveMirror, et_TemperatureCoefficientFocusingProtectiveMirror, et_TemperatureCoefficientFocusingMirror, et_TemperatureCoefficientSensorMirror, et_TemperatureCoefficientCuttingAir,et_Temperature_Upper_Protection_For_Stray_Pollution,et_Temperature_Down_Protection_For_Stray_Pollution,et_Basic_value_of_pollution_coefficient;

        public AdvancedManufacturerActivity()
            : base(Resource.Layout.Activity_AdvancedManufacturerActivity)
        {
        }
        public override void InitBroadcast()
        {
        }

        public override void InitEvent()
        {
            bt_IntSetingOK.Click += Bt_IntSetingOK_Click;
        }

        public override void InitUI()
        {
            bt_IntSetingOK = FindViewById<Button>(Resource.Id.bt_IntSetingOK);
            bt_IntSetingOK.Enabled = false;//读取完成后才能设置
            bt_IntSetingReturn = FindViewById<Button>(Resource.Id.bt_IntSetingReturn);
            // Runs off the UI thread so the 200 ms polling does not block the screen; if
            // Constans.RealAll is never cleared, the loop never ends and the OK and return buttons
            // stay inactive.
            Task.Run(async () =>
            {
                Constans.RealAll = true;
                Constans.TaskReadDataIsStop = false;
                while (Constans.RealAll)
                {
                    await Task.Delay(200);
                }
                // Both flags are reset after the wait: RealAll is already false at this point, and
                // TaskReadDataIsStop becomes true while the form is being edited.
                Constans.RealAll = false;
                Constans.TaskReadDataIsStop = true;
                // View lookups and text changes must run on the UI thread, hence the marshal;
                // because the return handler is attached here, pressing return before the wait
                // finishes does nothing.
                this.RunOnUiThread(() =>
                {
                    bt_IntSetingReturn.Click += Bt_IntSetingReturn_Click;
                    bt_IntSetingOK.Enabled = true;
                    et_TemperatureCoefficientCuttingProtectiveMirror = FindViewById<EditText>(Resource.Id.et_TemperatureCoefficientCuttingProtectiveMirror);
                    et_TemperatureCoefficientCollimatorProtectiveMirror = FindViewById<EditText>(Resource.Id.et_TemperatureCoefficientCollimatorProtectiveMirror);
                    et_Temperature_Down_Protection_For_Stray_Pollution = FindViewById<EditText>(Resource.Id.et_Temperature_Down_Protection_For_Stray_Pollution);
                    et_Basic_value_of_pollution_coefficient = FindViewById<EditText>(Resource.Id.et_Basic_value_of_pollution_coefficient);

                    // Config stores integers scaled by 100 and shows them with two decimals, so a
                    // stored 125 becomes "1.25"; the fourth value is scaled by 10 instead, so a
                    // stored 37 shows as "3.70".
                    et_TemperatureCoefficientCuttingProtectiveMirror.Text = (Convert.ToDecimal(App.config.TemperatureCoefficientCuttingProtectiveMirror) * 1.0M / 100).ToString("F2");
                    et_TemperatureCoefficientCollimatorProtectiveMirror.Text = (Convert.ToDecimal(App.config.TemperatureCoefficientCollimatorProtectiveMirror) * 1.0M / 100).ToString("F2");
                    et_Temperature_Down_Protection_For_Stray_Pollution.Text = (Convert.ToDecimal(App.config.TemperatureDownProtectionForStrayPollution)* 1.0M / 100).ToString("F2");
                    et_Basic_value_of_pollution_coefficient.Text = (Convert.ToDecimal(App.config.Basic_value_of_pollution_coefficient)* 1.0M / 10).ToString("F2");
                });
            });
        }


        private void Bt_IntSetingReturn_Click(object sender, EventArgs e)
        {
            Constans.TaskReadDataIsStop = false;
            this.Finish(); 
        }

        private void Bt_IntSetingOK_Click(object sender, EventArgs e)
        {
            // Without a connection only a toast appears and nothing is written.
            if (Constans.IsConnection)
            {
                Constans.TaskReadDataIsStop = true;
                // The writes and their 500 ms pauses run in the background so the screen stays
                // responsive; every view change inside goes through RunOnUiThread.
                Task.Run(async () =>
                {
                    this.RunOnUiThread(() =>
                    {
                        bt_IntSetingOK.Enabled = false;
                        bt_IntSetingOK.Text = GetString(Resource.String.ID_ToSetTheaAalarmstatus);
                        Toast.MakeText(this, GetString(Resource.String.ID_ToSetTheaAalarmstatus), ToastLength.Short).Show();
                    });
                    // All four boxes must parse as decimals before anything is sent; on a failure
                    // the button is restored and the task returns without writing any value.
                    if (!decimal.TryParse(et_TemperatureCoefficientCuttingProtectiveMirror.Text, out _) || !decimal.TryParse(et_TemperatureCoefficientCollimatorProtectiveMirror.Text, out _)
                        || !decimal.TryParse(et_Temperature_Down_Protection_For_Stray_Pollution.Text, out _) || !decimal.TryParse(et_Basic_value_of_pollution_coefficient.Text, out _))
                    {
                        this.RunOnUiThread(() =>
                        {
                            bt_IntSetingOK.Enabled = true;
                            bt_IntSetingOK.Text = GetString(Resource.String.ConfirmSet);
                            Toast.MakeText(this, GetString(Resource.String.String_NumberErro), ToastLength.Short).Show();
                        });
                        return;
                    }
                    // The typed value is scaled back to the stored integer; Convert.ToInt32 rounds
                    // to the nearest integer with halves going to the even one, so "1.234" gives
                    // 123 and "1.245" gives 124. A result outside the int range throws
                    // OverflowException, which ends the task before any later step.
                    int TemperatureCoefficientCuttingProtectiveMirror = Convert.ToInt32(Convert.ToDecimal(et_TemperatureCoefficientCuttingProtectiveMirror.Text) * 100);
                    // Only values that differ from App.config are sent, each followed by a log
                    // line and a 500 ms pause before the next write; App.config is updated after
                    // the pause, so an unchanged value produces no traffic.
                    if (TemperatureCoefficientCuttingProtectiveMirror != App.config.TemperatureCoefficientCuttingProtectiveMirror)
                    {
                        Constans.Manage.Write(60, TemperatureCoefficientCuttingProtectiveMirror);
                        App.AddRecprLog(this.GetString(Resource.String.ID_SettingText) + this.GetString(Resource.String.ID_CuttingProtectiveMirror)+et_TemperatureCoefficientCuttingProtectiveMirror.Text, Color.Gray);
                        await Task.Delay(500);
                        App.config.TemperatureCoefficientCuttingProtectiveMirror = TemperatureCoefficientCuttingProtectiveMirror;
                    }
                    int TemperatureCoefficientCollimatorProtectiveMirror = Convert.ToInt32(Convert.ToDecimal(et_TemperatureCoefficientCollimatorProtectiveMirror.Text) * 100);
                    if (TemperatureCoefficientCollimatorProtectiveMirror != App.config.TemperatureCoefficientCollimatorProtectiveMirror)
                    {
                        Constans.Manage.Write(61, TemperatureCoefficientCollimatorProtectiveMirror);
                        App.AddRecprLog(this.GetString(Resource.String.ID_SettingText) + this.GetString(Resource.String.ID_CollimatorMirrorProtection)+et_TemperatureCoefficientCollimatorProtectiveMirror.Text, Color.Gray);
                        await Task.Delay(500);
                        App.config.TemperatureCoefficientCollimatorProtectiveMirror = TemperatureCoefficientCollimatorProtectiveMirror;
                    }
                    int Temperature_Down_Protection_For_Stray_Pollution = Convert.ToInt32(Convert.ToDecimal(et_Temperature_Down_Protection_For_Stray_Pollution.Text) * 100);
                    if (Temperature_Down_Protection_For_Stray_Pollution != App.config.TemperatureDownProtectionForStrayPollution)
                    {
                        Constans.Manage.Write(58, Temperature_Down_Protection_For_Stray_Pollution);
                        App.AddRecprLog(this.GetString(Resource.String.ID_SettingText) + this.GetString(Resource.String.ID_Down_Protection_For_Straydust) + et_Temperature_Down_Protection_For_Stray_Pollution.Text, Color.Gray);
                        await Task.Delay(500);
                        App.config.TemperatureDownProtectionForStrayPollution = Temperature_Down_Protection_For_Stray_Pollution;
                    }
                    // This value uses a factor of 10 to match how InitUI displays it: "3.75"
                    // becomes 37.5, which rounds to 38.
                    int Basic_value_of_pollution_coefficient = Convert.ToInt32(Convert.ToDecimal(et_Basic_value_of_pollution_coefficient.Text) * 10);
                    if (Basic_value_of_pollution_coefficient != App.config.Basic_value_of_pollution_coefficient)
                    {
                        Constans.Manage.Write(77, Basic_value_of_pollution_coefficient);
                        App.AddRecprLog(this.GetString(Resource.String.ID_SettingText) + this.GetString(Resource.String.ID_SuppressionConstant) + et_Basic_value_of_pollution_coefficient.Text, Color.Gray);
                        await Task.Delay(500);
                        App.config.Basic_value_of_pollution_coefficient = Basic_value_of_pollution_coefficient;
                    }
                    // Reports completion and closes the screen; Finish does not stop this task, so
                    // the save below still follows 800 ms later.
                    this.RunOnUiThread(() =>
                    {
                        bt_IntSetingOK.Enabled = true;
                        Constans.TaskReadDataIsStop = false;
                        bt_IntSetingOK.Text = GetString(Resource.String.ID_CompleteTheSetting);
                        App.AddRecprLog(this.GetString(Resource.String.ID_AdvancedManufacturer), Color.Gray);
                        Toast.MakeText(this, GetString(Resource.String.ID_Success), ToastLength.Short).Show();
                        this.Finish();
                    });
                    await Task.Delay(800);
                    // Recreates App.config if it is null, copies the new values in, serializes it
                    // to App.AppConfigPath so the settings persist, and clears TaskReadDataIsStop
                    // again.
                    this.RunOnUiThread(() =>
                    {
                        if (App.config == null)
                        {
                            App.config = new Android_Common.Model.ConfigModel();
                        }
                        App.config.TemperatureCoefficientCuttingProtectiveMirror = TemperatureCoefficientCuttingProtectiveMirror;
                        App.config.TemperatureCoefficientCollimatorProtectiveMirror = TemperatureCoefficientCollimatorProtectiveMirror;
                        App.config.TemperatureDownProtectionForStrayPollution = Temperature_Down_Protection_For_Stray_Pollution;
                        ObjectSerialize<Android_Common.Model.ConfigModel> objs = new ObjectSerialize<Android_Common.Model.ConfigModel>(App.AppConfigPath);
                        objs.Serialize(App.config);
                        Constans.TaskReadDataIsStop = false;
                        this.Finish();
                    });
                });
            }
            else
            {
                Toast.MakeText(this, GetString(Resource.String.ID_Noconnected), ToastLength.Short).Show();
            }
        }
    }
}
