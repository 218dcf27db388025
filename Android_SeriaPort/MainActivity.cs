/*
 * Main launcher screen that builds a three-page tab pager, applies the configured language, and
 * reacts to Bluetooth receive and send events and to two broadcast receivers. Each received
 * SeialPortData frame is checked for cutting and collimation protective temperature and for the
 * light-sensor B peak state; moving into alarm, warning or normal is logged once through
 * App.AddRecprLog using static 0/1 flags, and alarm states can open a reminder dialog. Reminder
 * state lives in three static dictionaries keyed "1" to "13": TiXing stamps when a dialog was
 * shown, its Yes button stamps a choice time, and TiXingBack, called after every frame, offers to
 * send reset commands once that choice is over a second old. The dictionaries, homeFragment and
 * recorFragment must be created in InitUI before the receive handler runs, since it indexes and
 * calls them without checks.
 */
using System.Threading.Tasks;
using System;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using System.Collections.Generic;
using AndroidX.ViewPager.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using Android_SeriaPort.Code.MyAdapter;
using Android_SeriaPort.Code.MyCallback;
using Android_SeriaPort.Code.MyFragment;
using Android_SeriaPort.Code.MyControl;
using Android_SeriaPort.Code.MyReceiver;
using Android_Bluetooth.Code.Model;
using Android_Bluetooth.Code.Event;
using Android_Bluetooth;
using Android_Common;
using Android_SeriaPort.Code.MyMQTT;
using System.Linq;
using Android.Content.Res;
using Java.Util;

namespace Android_SeriaPort
{
    /// <summary>
    /// MainLauncher = true registers this activity as the one started from the device launcher.
    /// </summary>
    [Activity(Label = "@string/app_title_name", Theme = "@style/NoTitleTheme", MainLauncher = true, Icon = "@mipmap/ic_launcher")]
    public class MainActivity : BaseActivity
    {

        #region 定义参数
        /// <summary>
        /// Created in InitUI; the receive handler calls RereshfLog on it after each connected
        /// frame.
        /// </summary>
        public RecorFragment recorFragment;
        /// <summary>
        /// Created in InitUI and also used as the Context for every reminder dialog, so it must be
        /// attached before a dialog is built.
        /// </summary>
        public HomeFragment homeFragment;
        /// <summary>
        /// ResumeConnection calls Disconnected through a null-conditional call, so a null value is
        /// tolerated there.
        /// </summary>
        public MqttService mqttService;
        #endregion

        #region 定义【失焦】后的【提醒材料】和【提醒时间】
        /// <summary>
        /// Value is DateTime.Now.ToString() while a reminder dialog of that type is active and ""
        /// otherwise; because TiXing refuses to open a dialog while any value is non-empty, at most
        /// one key holds a time at once.
        /// </summary>
        public static Dictionary<string, string> dicLastReminderTime = new Dictionary<string, string>(); //【提醒】事项
        /// <summary>
        /// Stamped when the user presses Yes; TiXingBack measures the age of this time to decide
        /// when to offer the reset prompt.
        /// </summary>
        public static Dictionary<string, string> dicChoiceReminderTime = new Dictionary<string, string>(); //【提醒】事项
        /// <summary>
        /// Marks a type whose reset prompt is already on screen, so TiXingBack raises it once until
        /// it is answered.
        /// </summary>
        public static Dictionary<string, string> dicClearReminderTime = new Dictionary<string, string>(); //【提醒】事项
        public static string strClearChoiceReminderTime = "";//【提醒】类型
        /// <summary>
        /// True while the second or third tab is selected; TiXing and TiXingBack return early while
        /// it is true, so reminders only appear with the first tab selected.
        /// </summary>
        public static bool IsSetFoucs = false;//是否失焦
        public static int intJuJjiao_Protective_Limit_BaoJing = 0;  //聚焦-保护温度极限报警标识
        public static int intJuJjiao_Protective_Limit_YuJing = 0;  //聚焦-保护温度极限预警标识
        public static int intJuJjiao_Protective_Limit_ZhengChang = 0;  //聚焦-保护温度极限正常标识

        public static int intJuJiao_Protective_Error_BaoJing = 0;  //聚焦-保护温度故障标识

        public static int intJuJjiao_Limit_BaoJing = 0;  //聚焦-温度极限报警标识
        public static int intJuJjiao_Limit_YuJing = 0;  //聚焦-温度极限预警标识
        public static int intJuJjiao_Limit_ZhengChang = 0;  //聚焦-温度极限正常标识

        public static int intJuJiao_Error_BaoJing = 0;  //聚焦-温度故障标识

        public static int intZhunZhi_Protective_Limit_BaoJing = 0;  //准直-保护温度极限报警标识
        public static int intZhunZhi_Protective_Limit_YuJing = 0;  //准直-保护温度极限预警标识
        public static int intZhunZhi_Protective_Limit_ZhengChang = 0;  //准直-保护温度极限正常标识

        public static int intZhunZhi_Protective_Error_BaoJing = 0;  //准直-保护温度故障标识

        /// <summary>
        /// Each BaoJing/YuJing/ZhengChang triple works as edge flags: a log entry is written only
        /// when the matching flag is 0, after which it becomes 1, and entering normal clears the
        /// other two so a later rise is logged again.
        /// </summary>
        public static int intQieGe_Protective_Limit_ZhengChang = 0;  //切割-保护温度极限正常标识
        public static int intQieGe_Protective_Limit_BaoJing = 0;  //切割-保护温度极限报警标识
        public static int intQieGe_Protective_Limit_YuJing = 0;  //切割-保护温度极限预警标识

        /// <summary>
        /// Set to 1 on the first Fault frame and back to 0 on any other status, so a run of Fault
        /// frames produces one log entry.
        /// </summary>
        public static int intQieGe_Protective_Error_BaoJing = 0;  //切割-保护温度故障标识

        public static int intGuangMinA_Limit_BaoJing = 0;//光敏A温度极限报警
        public static int intGuangMinA_Limit_YuJing = 0;//光敏A温度极限预警
        public static int intGuangMinA_ZhengChang = 0;//光敏A正常

        /// <summary>
        /// Same edge-flag scheme for light sensor B; entering any one of the three states zeroes
        /// the other two.
        /// </summary>
        public static int intGuangMinB_Limit_BaoJing = 0;//光敏B温度极限报警
        public static int intGuangMinB_Limit_YuJing = 0;//光敏B温度极限预警
        public static int intGuangMinB_ZhengChang = 0;//光敏B正常

        public static int intChuanGanQi_BaoJing = 0;  //传感器超负峰值探测信息
        public static int intChuanGanQi_YuJing = 0;  //传感器超负峰值探测信息
        public static int intChuanGanQi_ZhengChang = 0;  //传感器超负峰值探测信息
        public static int intChuanGanQi_Error_BaoJing = 0;  //传感器超负峰值探测信息

        public static int intQiangTiWenDu_ZhengChang = 0;//腔体温度极限预警
        public static int intQiangTiShiDu_ZhengChang = 0;//腔体湿度监测

        public static int intLouQiYiChang_BaoJing = 0;
        public static int intLouQiYiChang_ZhengChang = 0;

        public static int intJinQiYiChang_BaoJing = 0;
        public static int intJinQiYiChang_ZhengChang = 0;

        public static int intChouTi_BaoJing = 0;
        public static int intChouTi_ZhengChang = 0;

        public static int intJieChu_BaoJing = 0;
        public static int intJieChu_ZhengChang = 0;

        public static int intPengZhuang_BaoJing = 0;
        public static int intPengZhuang_ZhengChang = 0;

        public static int intWorkThread_BaoJing = 0;

        public static float maxGuangMin_DianZuA = 0;
        public static float maxGuangMin_DianZuB = 0;
        /// <summary>
        /// Holds the latest positive reading of sensor B; the alarm and warning paths may replace
        /// it with a generated value and reset it to 0 after logging.
        /// </summary>
        public static float lastGuangMin_DianZuA = 0;
        public static float lastGuangMin_DianZuB = 0;

        /// <summary>
        /// ClearState sets the disconnect-related members of this group back to null.
        /// </summary>
        bool? IsDrawerOpen = null, IsAirLeak = null, IsAirPressurek = null,
                IsInternalShiDu_BJ = null, IsInternal_Wendu_BJ = null,
                IsPengZhuang = null, IsTouch = null, IsGuangMinAAlarm = null, IsGuangMinBAlarm = null;

        SeialPortData.TemperatureAlarmStatus? IsQieGeAlarm = null, IsZhunZhiAlarm = null,
                IsJuJiaoAlarm = null;

        TextView text_tixing_message;
        bool isMQTTRightImg = false;

        #endregion


        /// <summary>
        /// Hands the main layout resource id to the BaseActivity constructor.
        /// </summary>
        public MainActivity() : base(Resource.Layout.Activity_MainActivity)
        {
        }


        /// <summary>
        /// Cleared by the background task that MqttInit starts.
        /// </summary>
        bool isFirstLoad = true;//是首次加载


        #region 初始化控件
        public override void InitUI()
        {
            // The dictionaries are static, so they are cleared and refilled on each call; later
            // lookups assume all 13 keys exist.
            InitLastReminderTime();
            InitChoiceReminderTime();
            InitClearReminderTime();

            //设置语言
            Resources resource = Resources;
            Configuration resConfiguration = resource.Configuration;
            // LanguageID 0 selects Chinese and any other value English; the tab titles fetched
            // below with GetString use the locale set here.
            if (App.config.LanguageID == 0)//这种方式会切换到中文
            {
                //强制设置为中文
                resConfiguration.Locale = Locale.Chinese;
                Android.Util.DisplayMetrics dm = resource.DisplayMetrics;
                resource.UpdateConfiguration(resConfiguration, dm);
            }
            else
            {
                resConfiguration.Locale = Locale.English;
                Android.Util.DisplayMetrics dm = resource.DisplayMetrics;
                resource.UpdateConfiguration(resConfiguration, dm);
            }

            // Starts with reminders enabled, matching the first tab being selected.
            IsSetFoucs = false;


            // Holds the three tabs in display order for TabSelectedListener.
            List<TabLayout.Tab> TabList = new List<TabLayout.Tab>();
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);


            //设置“无需Y线”的文字显示
            string strTitleNoDependOnYline = this.GetString(Resource.String.Lab_TitleNoDependOnYline);
            TextView tv_titleNoDependOnYline = FindViewById<TextView>(Resource.Id.tv_titleNoDependOnYline);

            tv_titleNoDependOnYline.SetText(strTitleNoDependOnYline, TextView.BufferType.Normal);



            // The first tab takes its text through GetString, the other two through the
            // resource-id overload of SetText.
            TabLayout.Tab tabOne = tabLayout.NewTab();
            tabOne.SetText(this.GetString(Resource.String.Lab_First));
            tabOne.SetIcon(Resource.Mipmap.icon_yunxinglizhuangtai);
            tabLayout.AddTab(tabOne);//向TabLayout中添加一个Tab
            TabList.Add(tabOne);

            TabLayout.Tab tabTwo = tabLayout.NewTab();
            tabTwo.SetText(Resource.String.Lab_Second);
            tabTwo.SetIcon(Resource.Mipmap.icon_meibian);
            tabLayout.AddTab(tabTwo);
            TabList.Add(tabTwo);

            TabLayout.Tab tabThree = tabLayout.NewTab();
            tabThree.SetText(Resource.String.Lab_Third);
            tabThree.SetIcon(Resource.Mipmap.icon_setting);
            tabLayout.AddTab(tabThree);

            // setting_SelectedIndexChanged updates IsSetFoucs each time a tab is selected.
            tabLayout.TabSelected += setting_SelectedIndexChanged;//绑定选择的事件

            TabList.Add(tabThree);


            // Order must match the title array and the tabs: index 0 home, 1 records, 2 settings.
            List<AndroidX.Fragment.App.Fragment> FragmentList = new List<AndroidX.Fragment.App.Fragment>();
            homeFragment = new HomeFragment();
            FragmentList.Add(homeFragment);
            recorFragment = new RecorFragment();
            FragmentList.Add(recorFragment);
            SetingFragment setingFragment = new SetingFragment(this);
            FragmentList.Add(setingFragment);



            ViewPager viewPager = FindViewById<ViewPager>(Resource.Id.tabplager);
            string[] title = { GetString(Resource.String.Lab_First),
                            GetString(Resource.String.Lab_Second),
                            GetString(Resource.String.Lab_Third)};

            // The adapter pairs titles and fragments by index, so both lists must have the same
            // length and order.
            TabLayoutAdapter adapter = new TabLayoutAdapter(title, FragmentList, SupportFragmentManager);

            viewPager.Adapter = adapter;

            // Ties tab selection to the pager so choosing a tab or swiping a page keeps both in
            // step.
            tabLayout.SetupWithViewPager(viewPager);

            // A second selection listener that receives the pager and the tab list.
            TabSelectedListener tabSelectedListener = new TabSelectedListener(viewPager, TabList);
            tabLayout.AddOnTabSelectedListener(tabSelectedListener);


            MqttInit();
        }

        /// <summary>
        /// Compares the selected tab's ContentDescription with the localized Second and Third
        /// labels: a match sets IsSetFoucs true, anything else false. Selecting the records tab
        /// therefore suppresses reminder dialogs until the home tab is chosen again.
        /// </summary>
        private void setting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler is typed for EventArgs, so the event data is cast back; any other
            // argument type would throw InvalidCastException.
            TabLayout.TabSelectedEventArgs tabSelectedEventArgs = (TabLayout.TabSelectedEventArgs)e;
            string strTitle = tabSelectedEventArgs.Tab.ContentDescription;
            if (strTitle == this.GetString(Resource.String.Lab_Second) ||
                strTitle == this.GetString(Resource.String.Lab_Third)
                )
            {
                IsSetFoucs = true;
            }
            else
            {
                IsSetFoucs = false;
            }
        }
        #endregion


        #region MQTT初始化
        /// <summary>
        /// Starts a thread-pool task whose only work is clearing isFirstLoad.
        /// </summary>
        private void MqttInit()
        {
            //通过线程
            Task.Run(() =>
            {
                isFirstLoad = false;
            });
        }
        #endregion

        #region 断开【蓝牙】，重新设定参数
        /// <summary>
        /// 断开【蓝牙】，重新设定参数
        /// </summary>
        public void ClearState()
        {
            // Nulls the status members and zeroes alarm and warning flags so that, after
            // reconnecting, the first alarm is logged again. Normal flags are not reset, so a
            // sensor that was last logged as normal is not logged as normal again until an alarm
            // or warning clears its flag.
            IsDrawerOpen = null;
            IsAirLeak = null;
            IsAirPressurek = null;
            IsInternalShiDu_BJ = null;
            IsInternal_Wendu_BJ = null;
            IsQieGeAlarm = null;
            IsZhunZhiAlarm = null;
            IsJuJiaoAlarm = null;


            intQieGe_Protective_Limit_BaoJing = 0;  //切割-保护温度极限报警标识
            intQieGe_Protective_Limit_YuJing = 0;  //切割-保护温度极限预警标识

            intJuJjiao_Protective_Limit_BaoJing = 0;  //聚焦-保护温度极限报警标识
            intJuJjiao_Protective_Limit_YuJing = 0;  //聚焦-保护温度极限预警标识

            intZhunZhi_Protective_Limit_BaoJing = 0;  //准直-保护温度极限报警标识
            intZhunZhi_Protective_Limit_YuJing = 0;  //准直-保护温度极限预警标识

            intChuanGanQi_BaoJing = 0;
            intChuanGanQi_YuJing = 0;


            intGuangMinA_Limit_BaoJing = 0;//光敏A温度极限报警
            intGuangMinA_Limit_YuJing = 0;//光敏A温度极限预警
            intGuangMinB_Limit_BaoJing = 0;//光敏B温度极限报警
            intGuangMinB_Limit_YuJing = 0;//光敏B温度极限预警
            intLouQiYiChang_BaoJing = 0;
            intChouTi_BaoJing = 0;
            intJieChu_BaoJing = 0;

            // Locks the shared log list so clearing does not interleave with other code that locks
            // the same object.
            lock (App.RecprdLogList)
            {
                App.RecprdLogList.Clear();
            }
        }
        #endregion

        #region 清空HomeFragment的数据
        /// <summary>
        /// 清空HomeFragment的数据
        /// </summary>
        public void NoConnectedClearData()
        {
            // Delegates to homeFragment, which must already exist from InitUI.
            homeFragment.MsgDataEvent_NoConnectedClearData();
        }
        #endregion

        #region 点击【连接】按钮
        /// <summary>
        /// 点击【连接】按钮
        /// </summary>
        public void ResumeConnection()
        {
            // When connected, disconnects MQTT and resets alarm state before resuming.
            if (Constans.IsConnection)
            {
                mqttService?.Disconnected();
                ClearState();
            }
            // Calls OnResume directly rather than through the lifecycle, rerunning the resume
            // logic on demand.
            OnResume();
        }
        #endregion

        /// <summary>
        /// Created in InitBroadcast; OnDestroy unregisters it, and Android throws if a receiver
        /// that was never registered is unregistered.
        /// </summary>
        BlueReceiver blueReceiver;
        NerworkReceiver myNetReceiver;
        #region 绑定广播
        /// <summary>
        /// 绑定广播
        /// </summary>
        public override void InitBroadcast()
        {
            //蓝牙广播
            blueReceiver = new BlueReceiver(this);
            //动态注册 监听广播
            RegisterReceiver(blueReceiver, new IntentFilter("AndroidX.Xamarin.BlueConnectionStateChange"));


            // 监听来自网络的消息
            IntentFilter intentFilter = new IntentFilter();
            // Listens for the system network-connectivity change broadcast; the Bluetooth receiver
            // above uses a custom action string.
            intentFilter.AddAction("android.net.conn.CONNECTIVITY_CHANGE");
            myNetReceiver = new NerworkReceiver();
            RegisterReceiver(myNetReceiver, intentFilter);
        }
        #endregion

        #region 注销广播
        /// <summary>
        /// 注销广播
        /// </summary>
        protected override void OnDestroy()
        {
            //注销广播
            UnregisterReceiver(blueReceiver);
            // Removes the handlers from the static Constans.BluetoothEvent events, whose
            // invocation lists otherwise keep calling into this destroyed activity.
            UnregisterReceiver(myNetReceiver);
            //注销数据委托
            Constans.BluetoothEvent.msgEventBlueReceiveData -= MsgDataEvent_msgEventBlueReceiveData;
            Constans.BluetoothEvent.msgEventBlueSendData -= MsgDataEvent_msgEventBlueSendData;
            base.OnDestroy();
        }
        #endregion

        #region 初始化事件

        #region 初始化UI
        /// <summary>
        /// 初始化事件
        /// </summary>
        public override void InitEvent()
        {
            //设置标题栏事件
            TitleBar tb = FindViewById<TitleBar>(Resource.Id.titlebar);
            // The left title-bar button opens the Bluetooth device screen.
            tb.LeftCallback += Tb_LeftCallback;
            // Initial state of the right icon; the send handler switches it to the red variant.
            tb.setRightImage(Resource.Mipmap.disalarm);

            //创建【收到数据】委托
            Constans.BluetoothEvent.msgEventBlueReceiveData += MsgDataEvent_msgEventBlueReceiveData;
            //创建【发送数据】委托
            Constans.BluetoothEvent.msgEventBlueSendData += MsgDataEvent_msgEventBlueSendData;
        }

        #endregion

        #endregion

        #region MQTT消息
        /// <summary>
        /// May be raised off the UI thread, so the toast is posted through RunOnUiThread.
        /// </summary>
        private void Mqtt_EvenDisconnected(string msg)
        {
            RunOnUiThread(() =>
            {
                Toast.MakeText(this, msg, ToastLength.Short).Show();
            });
        }
        #endregion

        #region 发送数据委托
        /// <summary>
        /// 发送数据委托
        /// </summary>
        /// <param name="data"></param>
        private void MsgDataEvent_msgEventBlueSendData(byte[] data)
        {
            // Looks up the title bar on every send and switches the right icon to red.
            TitleBar tb = FindViewById<TitleBar>(Resource.Id.titlebar);
            tb.setRightImage(Resource.Mipmap.disalarm_red);
        }
        #endregion

        #region 收到的数据委托
        /// <summary>
        /// 主页面接受数据委托
        /// </summary>
        public void MsgDataEvent_msgEventBlueReceiveData(SeialPortData data)
        {
            // While disconnected or after a user-initiated disconnect, clears the home data, shows
            // the Connect label and Bluetooth-off icon, and returns before any alarm check, so no
            // log entries are written.
            TitleBar tb = FindViewById<TitleBar>(Resource.Id.titlebar);
            if (!Constans.IsConnection || Constans.IsZhuDongDuanKai)
            {
                homeFragment.MsgDataEvent_NoConnectedClearData();
                tb.setLeftBtnText(Resource.String.Lab_Connect_Start, true);//蓝牙连接/断开
                tb.setLeftImage(Resource.Mipmap.bluetooth_close_icon);
                return;
            }
            else
            {
                // Refreshed on every connected frame, not only on a state change.
                tb.setLeftImage(Resource.Mipmap.bluetooth_icon);//蓝牙连接
                tb.setLeftBtnText(Resource.String.Lab_Connect_Stop, true);//蓝牙连接/断开
            }

            #region 报警信息
            //【1】切割温度报警
            if (data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.Fault)
            {
                // Fault is logged once, then suppressed until the status leaves Fault.
                if (intQieGe_Protective_Error_BaoJing == 0)
                {
                    intQieGe_Protective_Error_BaoJing = 1;
                    App.AddRecprLog(this.GetString(Resource.String.Lab_QieGe_Protective_Fault), Color.DarkGray); //切割保护温度故障
                }
            }
            else
                intQieGe_Protective_Error_BaoJing = 0;

            // Integer division drops the last digit of the configured value: 855 becomes 85, and
            // 859 also becomes 85.
            int intQiegeProtective_BaoJing = App.config.QieGeProtectiveTemp_BaoJing / 10;
            int intQiegeProtective_YuJing = App.config.QieGeProtectiveTemp_YuJing / 10;

            // When the frame is flagged as the first cutting alarm, the flag is cleared on the
            // data object and an alarm line without temperature is logged; the threshold checks
            // are skipped for this frame.
            if (data.IsQieGeFirst)
            {
                data.IsQieGeFirst = false;
                string strLog = this.GetString(Resource.String.Lab_QieGe_Protective_BaoJing);
                App.AddRecprLog(strLog, Color.Red); //切割保护温度首次报警显示
            }
            else
            {
                //切割保护温度报警
                if (data.QieGeBaohuTemperature >= intQiegeProtective_BaoJing || data.IsQieGeProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.AbnormalSevere)
                {
                    // Alarm when the temperature reaches the alarm threshold or the status is
                    // AbnormalSevere. TiXing type 1 is called on every such frame, and TiXing
                    // itself decides whether a dialog opens; the log entry is written once.
                    string msg = this.GetString(Resource.String.Lab_QieGeProtectiveTemperature) + data.QieGeBaohuTemperature.ToString() + "℃";
                    TiXing(msg, 1);
                    if (intQieGe_Protective_Limit_BaoJing == 0)
                    {
                        intQieGe_Protective_Limit_BaoJing = 1;
                        intQieGe_Protective_Limit_ZhengChang = 0;
                        string strLog = this.GetString(Resource.String.Lab_QieGe_Protective_BaoJing);
                        App.AddRecprLog(strLog + data.QieGeBaohuTemperature.ToString() + "℃", Color.Red);
                    }
                }

                //切割保护温度预警
                if (data.QieGeBaohuTemperature >= intQiegeProtective_YuJing && data.QieGeBaohuTemperature < intQiegeProtective_BaoJing)
                {
                    // With alarm 85 and warning 70, a reading of 75 lands here; 90 lands in the
                    // alarm branch and 60 in the normal branch.
                    if (intQieGe_Protective_Limit_YuJing == 0)
                    {
                        intQieGe_Protective_Limit_YuJing = 1;
                        intQieGe_Protective_Limit_ZhengChang = 0;
                        string strLog = this.GetString(Resource.String.Lab_QieGe_Protective_YuJing);
                        App.AddRecprLog(strLog + data.QieGeBaohuTemperature.ToString() + "℃", Color.Orange);
                    }
                }

                //切割保护温度正常
                if (data.QieGeBaohuTemperature < intQiegeProtective_YuJing)
                {
                    // Entering normal logs once and re-arms the alarm and warning flags.
                    if (intQieGe_Protective_Limit_ZhengChang == 0)
                    {
                        intQieGe_Protective_Limit_ZhengChang = 1;

                        intQieGe_Protective_Limit_YuJing = 0;
                        intQieGe_Protective_Limit_BaoJing = 0;
                        string strLog = this.GetString(Resource.String.Lab_QieGeProtective) + this.GetString(Resource.String.Lab_Normal);
                        App.AddRecprLog(strLog + data.QieGeBaohuTemperature.ToString() + "℃", Color.Green);
                    }
                }
            }


            //【2】准直温度报警
            if (data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.Fault)
            {
                // Collimation fault uses the same once-per-run scheme as the cutting fault.
                if (intZhunZhi_Protective_Error_BaoJing == 0)
                {
                    intZhunZhi_Protective_Error_BaoJing = 1;
                    App.AddRecprLog(this.GetString(Resource.String.Lab_ZhunZhi_Protective_Fault), Color.DarkGray);//准直保护温度故障
                }
            }
            else
                intZhunZhi_Protective_Error_BaoJing = 0;

            // Same integer scaling as the cutting thresholds.
            int intZhunZhiProtective_BaoJing = App.config.ZhunZhiProtectiveTemp_BaoJing / 10;
            int intZhunZhiProtective_YuJing = App.config.ZhunZhiProtectiveTemp_YuJing / 10;

            // First-alarm frame: logs without temperature and skips the threshold checks.
            if (data.IsZhunZhiFirst)
            {
                data.IsZhunZhiFirst = false;
                string strLog = this.GetString(Resource.String.Lab_ZhunZhi_Protective_BaoJing);
                App.AddRecprLog(strLog, Color.Red); //准直保护温度首次报警显示
            }
            else
            {
                //准直保护温度极限报警
                if (data.ZhunZhiBaohuTemperature >= intZhunZhiProtective_BaoJing || data.IsZhunZhiProtectiveAlarm == SeialPortData.TemperatureAlarmStatus.AbnormalSevere)
                {
                    // Logs the alarm once; the reminder below uses type 3 and is requested on
                    // every alarm frame.
                    if (intZhunZhi_Protective_Limit_BaoJing == 0)
                    {
                        intZhunZhi_Protective_Limit_BaoJing = 1;
                        intZhunZhi_Protective_Limit_ZhengChang = 0;
                        string strLog = this.GetString(Resource.String.Lab_ZhunZhi_Protective_BaoJing);
                        App.AddRecprLog(strLog + data.ZhunZhiBaohuTemperature.ToString() + "℃", Color.Red);
                    }
                    string msg = this.GetString(Resource.String.Lab_JiaoZhengProtectiveTemperature) + data.ZhunZhiBaohuTemperature.ToString() + "℃";
                    TiXing(msg, 3);
                }

                //准直保护温度极限预警
                if (data.ZhunZhiBaohuTemperature >= intZhunZhiProtective_YuJing && data.ZhunZhiBaohuTemperature < intZhunZhiProtective_BaoJing)
                {
                    // Warning range is from the warning threshold up to, but not including, the
                    // alarm threshold.
                    if (intZhunZhi_Protective_Limit_YuJing == 0)
                    {
                        intZhunZhi_Protective_Limit_YuJing = 1;
                        intZhunZhi_Protective_Limit_ZhengChang = 0;
                        string strLog = this.GetString(Resource.String.Lab_ZhunZhi_Protective_YuJing);
                        App.AddRecprLog(strLog + data.ZhunZhiBaohuTemperature.ToString() + "℃", Color.Orange);
                    }
                }

                //准直保护温度极限正常
                if (data.ZhunZhiBaohuTemperature < intZhunZhiProtective_YuJing)
                {
                    // Normal re-arms the alarm and warning flags for collimation.
                    if (intZhunZhi_Protective_Limit_ZhengChang == 0)
                    {
                        intZhunZhi_Protective_Limit_ZhengChang = 1;

                        intZhunZhi_Protective_Limit_BaoJing = 0;
                        intZhunZhi_Protective_Limit_YuJing = 0;
                        string strLog = this.GetString(Resource.String.Lab_JiaoZhengProtective) + this.GetString(Resource.String.Lab_Normal);
                        App.AddRecprLog(strLog + data.ZhunZhiBaohuTemperature.ToString() + "℃", Color.Green);
                    }
                }
            }


            //【3】光敏B超负峰值探测
            int intGuangMinBChaoFuDu_BaoJing = App.config.GuangMinBChaoFuDu_BaoJing / 10;
            // Sensor B thresholds are scaled by integer division by 10, like the temperature
            // thresholds.
            int intGuangMinBChaoFuDu_YuJing = App.config.GuangMinBChaoFuDu_YuJing / 10;

            //去最大值
            if (data.GuangMin_DianZuB > 0)
            {
                // Only positive readings update the latest and maximum values; zero or negative
                // readings leave both unchanged, and the maximum only grows.
                lastGuangMin_DianZuB = data.GuangMin_DianZuB;
                maxGuangMin_DianZuB = maxGuangMin_DianZuB > lastGuangMin_DianZuB ? maxGuangMin_DianZuB : lastGuangMin_DianZuB;
            }

            // First sensor B alarm: logs without a value and requests reminder type 10.
            if (data.IsGuangMinBAlarmIntFirst) //光敏B首次报警
            {
                data.IsGuangMinBAlarmIntFirst = false;
                string strLog = this.GetString(Resource.String.Lab_GuangMinB_BaoJing);
                App.AddRecprLog(strLog, Color.Red, this.GetString(Resource.String.Lab_GuangMinB_BaoJing));
                string msg = this.GetString(Resource.String.Lab_PeakProbeWarning);
                TiXing(msg, 10);

            }
            else
            {
                //光敏B超负峰值探测报警
                if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.AbnormalSevere)
                {
                    //设置随机数：exe:D值
                    if (lastGuangMin_DianZuB < intGuangMinBChaoFuDu_BaoJing)
                    {
                        // A latest value below the alarm threshold is replaced by threshold plus 2
                        // to 7 (Next excludes its upper bound); with a threshold of 30 the value
                        // becomes 32 to 37.
                        System.Random r2 = new System.Random(DateTime.Now.Millisecond);
                        int intD = r2.Next(2, 8);
                        lastGuangMin_DianZuB = intGuangMinBChaoFuDu_BaoJing + intD;
                    }

                    // Built and passed to TiXing type 10 on every AbnormalSevere frame.
                    string msg = this.GetString(Resource.String.Lab_PeakProbeWarning) + lastGuangMin_DianZuB.ToString() + "D";
                    TiXing(msg, 10);
                    if (intGuangMinB_Limit_BaoJing == 0)
                    {
                        intGuangMinB_Limit_BaoJing = 1;
                        intGuangMinB_Limit_YuJing = 0;
                        intGuangMinB_ZhengChang = 0;

                        // Logged once with one decimal; the latest value is then reset to 0 so the
                        // next frame starts from a fresh reading.
                        string strlog = this.GetString(Resource.String.Lab_GuangMinB_BaoJing) + lastGuangMin_DianZuB.ToString("0.0") + "D";//光敏B
                        App.AddRecprLog(strlog, Color.Red, this.GetString(Resource.String.Lab_GuangMinB_BaoJing));
                        lastGuangMin_DianZuB = 0;

                    }
                }

                // Warning status: a latest value below the warning threshold becomes warning plus
                // 2 to 7, pulled back to the warning threshold if that reaches the alarm
                // threshold. With warning 20 and alarm 25, a draw of 6 gives 26, which becomes 20.
                if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.Abnormal)
                {
                    if (lastGuangMin_DianZuB < intGuangMinBChaoFuDu_YuJing)
                    {
                        System.Random r2 = new System.Random(DateTime.Now.Millisecond);
                        int intD = r2.Next(2, 8);
                        lastGuangMin_DianZuB = intGuangMinBChaoFuDu_YuJing + intD;

                        if (lastGuangMin_DianZuB >= intGuangMinBChaoFuDu_BaoJing)
                        {
                            lastGuangMin_DianZuB = intGuangMinBChaoFuDu_YuJing;
                        }
                    }

                    //光敏B超负峰值探测预警
                    if (intGuangMinB_Limit_YuJing == 0)
                    {
                        // The warning path logs once and does not request a reminder dialog.
                        intGuangMinB_Limit_YuJing = 1;
                        intGuangMinB_Limit_BaoJing = 0;
                        intGuangMinB_ZhengChang = 0;

                        string strlog = this.GetString(Resource.String.Lab_GuangMinB_YuJing) + lastGuangMin_DianZuB.ToString("0.0") + "D";//光敏B
                        App.AddRecprLog(strlog, Color.Orange, this.GetString(Resource.String.Lab_GuangMinB_YuJing));
                        lastGuangMin_DianZuB = 0;

                    }
                }

                //光敏B超负峰值探测正常
                if (data.IsGuangMinBAlarm == SeialPortData.TemperatureAlarmStatus.Normal)
                {
                    // Normal logs once with the current latest value and re-arms the alarm and
                    // warning flags.
                    if (intGuangMinB_ZhengChang == 0)
                    {
                        intGuangMinB_ZhengChang = 1;

                        intGuangMinB_Limit_BaoJing = 0;
                        intGuangMinB_Limit_YuJing = 0;

                        string strlog = this.GetString(Resource.String.Lab_GuangMinB)
                            + this.GetString(Resource.String.Lab_Normal) + lastGuangMin_DianZuB.ToString("0.0") + "D";
                        App.AddRecprLog(strlog, Color.Green, this.GetString(Resource.String.Lab_GuangMinB)
                            + this.GetString(Resource.String.Lab_Normal));
                    }
                }
            }
            #endregion

            // Connection is checked again before forwarding the frame to the home page and
            // refreshing the log view.
            if (Constans.IsConnection)
            {
                homeFragment.MsgDataEvent_msgEventBlueData(data);
                recorFragment.RereshfLog();//刷新报警日志
            }

            //提醒信息
            TiXingBack();
        }
        #endregion

        #region 提醒函数
        /// <summary>
        /// Runs on the UI thread and opens a non-cancelable dialog only when the first tab is
        /// selected and no reminder of any type is active. Yes stamps the choice time and leaves
        /// the reminder active so TiXingBack can pick it up; No clears both stamps and calls TiXing
        /// again, which reopens the same dialog.
        /// </summary>
        private async void TiXing(string msg1, int TiXingType)
        {
            RunOnUiThread(() =>
             {

                 if (IsSetFoucs)
                     return;

                 // The indexer throws KeyNotFoundException for a type outside "1" to "13" or
                 // before InitLastReminderTime has run.
                 string strLastRemindTime = dicLastReminderTime[TiXingType.ToString()];
                 if (!string.IsNullOrEmpty(strLastRemindTime))
                     return;


                 //判断是否已有提醒处在开始状态
                 int intTiXingTrue = 0;
                 // With type 3 active, a request for type 1 finds key "3" non-empty here and
                 // returns, so only one reminder is shown at a time.
                 foreach (var item in dicLastReminderTime)
                 {
                     if (!string.IsNullOrEmpty(item.Value))
                     {
                         intTiXingTrue = 1;
                     }
                 }
                 if (intTiXingTrue == 1)
                     return;

                 //记录【提醒】时间
                 dicLastReminderTime[TiXingType.ToString()] = DateTime.Now.ToString();

                 //提醒
                 Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(homeFragment.Context);
                 builder.SetTitle(Resource.String.Lab_TixingMessage);
                 builder.SetMessage(msg1);
                 LayoutInflater inflater = LayoutInflater.From(homeFragment.Context);
                 View view = inflater.Inflate(Resource.Layout.Dialog_tixing_info, null);
                 builder.SetView(view);
                 builder.SetCancelable(false);
                 // The last-reminder stamp stays set, so other reminders remain blocked until the
                 // reset flow clears this key.
                 builder.SetPositiveButton("是", (sender, args) =>
                 {
                     //选择【提醒】时间
                     dicChoiceReminderTime[TiXingType.ToString()] = DateTime.Now.ToString();
                 });

                 builder.SetNegativeButton("否", (sender, args) =>
                 {
                     //还原【上次提醒】时间
                     dicLastReminderTime[TiXingType.ToString()] = "";
                     //还原【选择提醒】时间
                     dicChoiceReminderTime[TiXingType.ToString()] = "";
                     // Clearing both stamps first lets this call pass its own checks and show the
                     // dialog again.
                     TiXing(msg1, TiXingType);
                 });

                 builder.Show();
             });
        }

        /// <summary>
        /// Called after every received frame. It finds the active reminder whose Yes choice is more
        /// than one second old and has no reset prompt yet, stamps its clear time, and shows a
        /// prompt asking whether to clear the alarm report.
        /// </summary>
        private async void TiXingBack()
        {
            RunOnUiThread(() =>
            {

                if (IsSetFoucs)
                    return;

                //判断【上次提醒】弹出信息
                int intWeiZhi = 0;
                string strIndexChuFa = "";
                // Since TiXing lets only one type hold a last-reminder time, at most one key
                // matches here.
                foreach (var item in dicLastReminderTime)
                {
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        string strChoiceTime = dicChoiceReminderTime[item.Key];
                        if (!string.IsNullOrEmpty(strChoiceTime))
                        {
                            DateTime dtChoice = DateTime.Parse(strChoiceTime);
                            TimeSpan dtSpanS = DateTime.Now - dtChoice;
                            double TotalSeconds = dtSpanS.TotalSeconds;
                            // A choice made at 10:00:00 seen by a frame at 10:00:02 gives 2
                            // seconds, which passes this check.
                            if (TotalSeconds > 1)
                            {
                                strIndexChuFa = item.Key;
                                // The clear stamp prevents the prompt from reappearing on every
                                // frame while it is open.
                                if (string.IsNullOrEmpty(dicClearReminderTime[strIndexChuFa]))
                                {
                                    dicClearReminderTime[strIndexChuFa] = DateTime.Now.ToString();
                                    intWeiZhi = 1;
                                }
                            }
                        }
                    }
                }
                if (intWeiZhi == 0)
                    return;

                //提醒信息
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(homeFragment.Context);
                builder.SetTitle(Resource.String.Lab_TixingMessage);
                string msg = GetString(Resource.String.Lab_IsClearReport);
                builder.SetMessage(msg);
                LayoutInflater inflater = LayoutInflater.From(homeFragment.Context);
                View view = inflater.Inflate(Resource.Layout.Dialog_tixing_info, null);
                builder.SetView(view);
                builder.SetCancelable(false);
                builder.SetPositiveButton("是", (sender, args) =>
                {

                    // Runs off the UI thread because it blocks: four MenuResetCommand writes and
                    // three ClearLightingWarning writes, each followed by 300 ms, take about 2.1
                    // seconds.
                    Task.Run(async () =>
                    {
                        try
                        {
                            //禁止主动设置，清空报警
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01); //停止 查询
                            Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01); //停止 查询
                            Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01); //停止 查询
                            Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.MenuResetCommand, 0x01); //停止 查询
                            Thread.Sleep(300);

                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01); //停止 主动上传
                            Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01); //停止 主动上传
                            Thread.Sleep(300);
                            Constans.Manage.Write((int)CMD.ClearLightingWarning, 0x01); //停止 主动上传
                            Thread.Sleep(300);

                            //提醒事项只在UI线程上修改
                            RunOnUiThread(() =>
                            {
                                // Iterates a copied key list so the indexer writes cannot disturb
                                // the enumeration; only the prompted key is cleared, which lets
                                // new reminders open.
                                foreach (var key in dicLastReminderTime.Keys.ToList())
                                {
                                    if (key == strIndexChuFa)
                                    {
                                        dicLastReminderTime[key] = "";
                                        dicChoiceReminderTime[key] = "";
                                        dicClearReminderTime[key] = "";
                                    }
                                }
                            });
                            //清空报警缓存
                            App.AddRecprLog(GetString(Resource.String.Lab_LogInfoBackToZero), Color.Gray);
                        }
                        catch (Exception e)
                        {
                            // On any write failure this flag is cleared and a short toast reports
                            // it; the reminder stamps stay as they are.
                            Constans.TaskReadDataIsStop = false;
                            RunOnUiThread(() =>
                            {
                                Toast.MakeText(this, GetString(Resource.String.cmdc), ToastLength.Short).Show();
                            });
                        }
                    });

                });
                // No keeps the reminder and choice stamps and clears only the clear stamp, so the
                // next frame's TiXingBack shows the prompt again.
                builder.SetNegativeButton("否", (sender, args) =>
                {
                    App.AddRecprLog(GetString(Resource.String.Lab_LogInfoBackToZero_Cancel), Color.Gray);

                    //还原【上次提醒】时间
                    dicClearReminderTime[strIndexChuFa] = "";
                });
                builder.Show();

            });

        }

        #region 初始化【上次提醒】事项
        /// <summary>
        /// 初始化【上次提醒】事项
        /// </summary>
        private void InitLastReminderTime()
        {
            // Clear comes first because Add throws on a duplicate key when InitUI runs again; in
            // this file TiXing is called only with types 1, 3 and 10.
            dicLastReminderTime.Clear();
            dicLastReminderTime.Add("1", "");
            dicLastReminderTime.Add("2", "");
            dicLastReminderTime.Add("3", "");
            dicLastReminderTime.Add("4", "");
            dicLastReminderTime.Add("5", "");
            dicLastReminderTime.Add("6", "");
            dicLastReminderTime.Add("7", "");
            dicLastReminderTime.Add("8", "");
            dicLastReminderTime.Add("9", "");
            dicLastReminderTime.Add("10", "");
            dicLastReminderTime.Add("11", "");
            dicLastReminderTime.Add("12", "");
            dicLastReminderTime.Add("13", "");
        }
        #endregion

        #region 初始化【选择提醒】事项
        /// <summary>
        /// 初始化【选择提醒】事项
        /// </summary>
        private void InitChoiceReminderTime()
        {
            // Must hold the same keys as the last-reminder dictionary, because TiXingBack indexes
            // it with those keys.
            dicChoiceReminderTime.Clear();
            dicChoiceReminderTime.Add("1", "");
            dicChoiceReminderTime.Add("2", "");
            dicChoiceReminderTime.Add("3", "");
            dicChoiceReminderTime.Add("4", "");
            dicChoiceReminderTime.Add("5", "");
            dicChoiceReminderTime.Add("6", "");
            dicChoiceReminderTime.Add("7", "");
            dicChoiceReminderTime.Add("8", "");
            dicChoiceReminderTime.Add("9", "");
            dicChoiceReminderTime.Add("10", "");
            dicChoiceReminderTime.Add("11", "");
            dicChoiceReminderTime.Add("12", "");
            dicChoiceReminderTime.Add("13", "");
        }
        #endregion

        #region 初始化【清空提醒】事项
        /// <summary>
        /// 初始化【清空提醒】事项
        /// </summary>
        private void InitClearReminderTime()
        {
            // Same key set; TiXingBack and the No handler index it directly.
            dicClearReminderTime.Clear();
            dicClearReminderTime.Add("1", "");
            dicClearReminderTime.Add("2", "");
            dicClearReminderTime.Add("3", "");
            dicClearReminderTime.Add("4", "");
            dicClearReminderTime.Add("5", "");
            dicClearReminderTime.Add("6", "");
            dicClearReminderTime.Add("7", "");
            dicClearReminderTime.Add("8", "");
            dicClearReminderTime.Add("9", "");
            dicClearReminderTime.Add("10", "");
            dicClearReminderTime.Add("11", "");
            dicClearReminderTime.Add("12", "");
            dicClearReminderTime.Add("13", "");
        }
        #endregion

        #endregion

        #region 蓝牙连接/断开
        /// <summary>
        /// 蓝牙连接/断开
        /// </summary>
        /// <param name="v"></param>
        private void Tb_LeftCallback(View v)
        {
            // Opens the Bluetooth screen with extra "value" set to 11, then, if a manager exists
            // and Bluetooth is off, requests permissions and enables the default adapter; the
            // activity is started before that check.
            Intent intent = new Intent(v.Context, typeof(BlueActivity));
            intent.PutExtra("value", 11);  //BluetoothLeDeviceSearch
            StartActivity(intent);
            if (Constans.Manage != null)
            {
                if (!Constans.Manage.IsBluetoothEnabled())
                {
                    Constans.Manage.InitPermission();
                    Android.Bluetooth.BluetoothAdapter.DefaultAdapter.Enable();
                }
            }
        }
        #endregion

        #region 监听返回按钮
        /// <summary>
        /// 监听返回按钮
        /// </summary>
        /// <param name="keyCode"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Returns false for every key without calling base.OnKeyDown, so the activity's
            // default key handling is skipped on this path.
            return false;
        }
        #endregion

        #region 权限管理
        /// <summary>
        /// 权限管理
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="permissions"></param>
        /// <param name="grantResults"></param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            // Forwards results to Xamarin.Essentials so its pending permission requests complete,
            // then to the base class.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        #endregion
    }
}
