// Android 的替身：Android.Content 中的 Context、Intent、广播，应用的文件目录、资源、包信息都从替身"手机"取得。
using System;
using System.Collections.Generic;
using System.IO;
using Android.Bluetooth;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context
    {
        public const string BluetoothService = "bluetooth";
        public const string LocationService = "location";
        public const string ConnectivityService = "connectivity";

        public virtual Resources Resources
        {
            get { return Resources.System; }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case BluetoothService:
                    return new BluetoothManager();
                case LocationService:
                    return new Android.Locations.LocationManager();
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
            }
            return null;
        }

        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(intent);
        }

        public void SendBroadcast(Intent intent)
        {
            AndroidHost.SendBroadcast(intent);
        }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            AndroidHost.RegisterReceiver(this, receiver, filter);
            // Always returns null, unlike Android, which returns the matching sticky intent. Here
            // a connectivity filter instead receives that broadcast later, posted to the UI
            // thread.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            AndroidHost.UnregisterReceiver(receiver);
        }

        public Java.IO.File FilesDir
        {
            get { return Folder("files"); }
        }

        public Java.IO.File GetExternalFilesDir(string type)
        {
            return Folder(Path.Combine("external", "files", type ?? ""));
        }

        private static Java.IO.File Folder(string name)
        {
            string path = Path.Combine(AndroidHost.DataDir, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public PackageManager PackageManager
        {
            // Each access builds a new manager, and PackageName below rereads the manifest file
            // every time.
            get { return new PackageManager(); }
        }

        public string PackageName
        {
            get { return PackageManager.Manifest.Attribute("package").Value; }
        }

        public Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public AssetManager Assets
        {
            get { return new AssetManager(); }
        }
    }

    public class ContextWrapper : Context
    {
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearTop = 0x4000000,
        NewTask = 0x10000000
    }

    public class Intent
    {
        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// The package context is ignored. Only the activity type is kept, and that is what the
        /// host launches.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; set; }
        public ActivityFlags Flags { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        /// <summary>
        /// 要打开的活动
        /// </summary>
        internal Type ComponentType { get; private set; }

        public Intent SetClass(Context packageContext, Type type)
        {
            ComponentType = type;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out object value) ? value as string : null;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }
    }

    public class IntentFilter
    {
        internal readonly List<string> Actions = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            Actions.Add(action);
        }

        public void AddAction(string action)
        {
            Actions.Add(action);
        }
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        /// <summary>
        /// The actions are discarded. The host registers receivers only through RegisterReceiver.
        /// </summary>
        public IntentFilterAttribute(string[] actions)
        {
        }
    }
}
