using System.IO;
using Android.OS;
using AndroidX.AppCompat.App;
using Android_Bluetooth;
using Android_Bluetooth.Code;
using Android_Common;
using Android_Common.Model;

namespace Android_SeriaPort
{
    /// <summary>
    /// 活动的基类：加载配置，创建蓝牙管理和读取服务，设置布局后初始化界面、事件和广播
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity
    {
        private int layoutId;

        public BaseActivity(int layoutId)
        {
            this.layoutId = layoutId;
        }

        /// <summary>
        /// Order matters. Config and Manage must exist before InitUI, because subclasses read
        /// App.config and Constans.Manage there. SetContentView must come before InitUI, or
        /// FindViewById finds nothing.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            //加载配置，没有时新建并保存
            if (App.config == null)
            {
                // The path is set only on the first load; later activities reuse the static value.
                App.AppConfigPath = Path.Combine(FilesDir.AbsolutePath, "Config.xml");
                ObjectSerialize<ConfigModel> obj = new ObjectSerialize<ConfigModel>(App.AppConfigPath);
                if (File.Exists(App.AppConfigPath))
                {
                    App.config = obj.Deserialize();
                }
                else
                {
                    App.config = new ConfigModel();
                    obj.Serialize(App.config);
                }
            }
            //蓝牙管理
            if (Constans.Manage == null)
            {
                // One Manage per process, shared by all activities. Permissions are requested only
                // when it is created.
                Constans.Manage = new Manage(this);
                Constans.Manage.InitPermission();
            }
            MyBlueToothService.StartReadData();

            SetContentView(layoutId);
            InitUI();
            InitEvent();
            InitBroadcast();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public abstract void InitUI();

        /// <summary>
        /// 初始化事件
        /// </summary>
        public abstract void InitEvent();

        /// <summary>
        /// 绑定广播
        /// </summary>
        public abstract void InitBroadcast();
    }
}
