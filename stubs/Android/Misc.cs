// Android 的替身：工程用到的零散 Android 类型（权限、系统版本、进程、定位、网络、文本、图形、Java 基础类）。
// 替身的手机：Android 11，Wi-Fi 已连接，定位可用；它不绘制，图形类型只为 Circle 控件能编译。
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android
{
    public class Manifest
    {
        public class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string BindDeviceAdmin = "android.permission.BIND_DEVICE_ADMIN";
            public const string Bluetooth = "android.permission.BLUETOOTH";
            public const string BluetoothAdmin = "android.permission.BLUETOOTH_ADMIN";
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
        }
    }

    /// <summary>
    /// 框架的资源
    /// </summary>
    public class Resource
    {
        public class Layout
        {
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// 替身中没有类库的资源需要重新编号
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
        Denied = -1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1
    }

    public class PackageInfo
    {
        public string VersionName { get; internal set; }
    }

    public class PackageManager
    {
        internal static XElement Manifest
        {
            get { return XElement.Load(Path.Combine(AndroidHost.AppDir, "Properties", "AndroidManifest.xml")); }
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Both arguments are ignored. Any package name gets this app's manifest versionName,
            // where Android throws NameNotFoundException for an unknown package.
            return new PackageInfo() { VersionName = Manifest.Attributes().First(a => a.Name.LocalName == "versionName").Value };
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        R = 30
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.R; }
            }
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
            // The pid is ignored and no process is killed. The host is only marked ended and
            // prints that.
            AndroidHost.End();
        }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
    }
}

namespace Android.Locations
{
    public class LocationManager
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        public bool IsProviderEnabled(string provider)
        {
            // Every provider name, including unknown ones, reports enabled.
            return true;
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}

namespace Android.Net
{
    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1
    }

    public class NetworkInfo
    {
        public bool IsConnected { get; internal set; }
    }

    /// <summary>
    /// 替身手机连着 Wi-Fi，没有移动网络
    /// </summary>
    public class ConnectivityManager
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            return networkType == ConnectivityType.Wifi ? new NetworkInfo() { IsConnected = true } : null;
        }
    }

    public class Uri
    {
        private readonly string uri;

        private Uri(string uri)
        {
            this.uri = uri;
        }

        internal static Uri Parse(string uri)
        {
            // No parsing or validation takes place. The text is kept and returned by ToString
            // unchanged.
            return new Uri(uri);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + file.AbsolutePath);
        }

        public override string ToString()
        {
            return uri;
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        ClassNumber = 2,
        NumberVariationPassword = 16
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener
    {
    }

    /// <summary>
    /// 只允许输入给定字符的键盘监听
    /// </summary>
    public class DigitsKeyListener : IKeyListener
    {
        public string Accepted { get; private set; }

        public static DigitsKeyListener GetInstance(string accepted)
        {
            return new DigitsKeyListener() { Accepted = accepted };
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics
    {
    }
}

namespace Android.Graphics
{
    public class RectF
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    public class Paint
    {
        public enum Style
        {
            Fill,
            Stroke
        }

        public bool AntiAlias { get; set; }
        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; }
        public Style PaintStyle { get; private set; }

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        /// <summary>
        /// 替身按每个字符半个字号估算文字宽度
        /// </summary>
        public float MeasureText(string text, int start, int end)
        {
            return (end - start) * TextSize / 2;
        }
    }

    /// <summary>
    /// 替身不绘制：画布什么都不画
    /// </summary>
    public class Canvas
    {
        public void DrawColor(Color color)
        {
        }

        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
        {
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
        }
    }
}
