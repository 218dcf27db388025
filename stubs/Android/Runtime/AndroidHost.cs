// Android 的替身：本机没有 Android。这里是替身的"手机"本身：应用的数据目录和输出目录、唯一的 UI 线程、
// 活动栈、广播，以及屏幕上的文字（Toast、安装等）打印到哪里。
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Phone")]

namespace Android.Runtime
{
    public static class AndroidHost
    {
        /// <summary>
        /// 应用的数据目录：files、外部存储、Preferences
        /// </summary>
        public static string DataDir = Path.Combine(Path.GetTempPath(), "android-data");
        /// <summary>
        /// 应用的输出目录：Resources/、Assets/、Properties/AndroidManifest.xml
        /// </summary>
        public static string AppDir = AppContext.BaseDirectory;
        public static TextWriter Output = Console.Out;
        public static Assembly AppAssembly;
        /// <summary>
        /// 应用已经结束（KillProcess、Exit 或最后一个活动关闭）
        /// </summary>
        public static bool IsEnded;

        internal static readonly List<Activity> Activities = new List<Activity>();
        private static readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static Thread mainThread;
        private static int busy;

        public static Activity TopActivity
        {
            get
            {
                lock (Activities)
                {
                    return Activities.LastOrDefault();
                }
            }
        }

        public static bool IsMainThread
        {
            get { return Thread.CurrentThread == mainThread; }
        }

        public static void Print(string line)
        {
            lock (Output)
            {
                Output.WriteLine(line);
                Output.Flush();
            }
        }

        /// <summary>
        /// 开机：启动 UI 线程，打开应用的启动活动
        /// </summary>
        public static void Start(Assembly appAssembly)
        {
            AppAssembly = appAssembly;
            Directory.CreateDirectory(DataDir);
            mainThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            mainThread.Start();
            Type launcher = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Post(() => Launch(launcher, new Intent(Application.Context, launcher)));
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext());
            foreach (Action action in queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref busy);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // The exception is printed and the loop goes on with the next action, whereas
                    // on Android an uncaught exception on the main thread ends the app.
                    Print("FATAL EXCEPTION: main: " + e);
                }
                finally
                {
                    Interlocked.Decrement(ref busy);
                }
            }
        }

        public static void Post(Action action)
        {
            queue.Add(action);
        }

        /// <summary>
        /// 在 UI 线程执行并等它完成
        /// </summary>
        public static void Run(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        /// 等 UI 线程空闲（没有排队的工作）quietMs 毫秒，最多等 maxMs 毫秒
        /// </summary>
        public static void WaitIdle(int quietMs = 300, int maxMs = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(maxMs);
            DateTime quietSince = DateTime.Now;
            while (DateTime.Now < end)
            {
                if (queue.Count > 0 || busy > 0)
                {
                    quietSince = DateTime.Now;
                }
                else if ((DateTime.Now - quietSince).TotalMilliseconds >= quietMs)
                {
                    return;
                }
                Thread.Sleep(20);
            }
        }

        private class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                AndroidHost.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                Run(() => d(state));
            }
        }

        #region 活动
        internal static void StartActivity(Intent intent)
        {
            if (intent.ComponentType == null)
            {
                //隐式意图：安装包等交给系统，这里打印出来
                if (intent.Type == "application/vnd.android.package-archive")
                {
                    Print("install: " + intent.Data);
                }
                else
                {
                    Print("intent: " + intent.Action);
                }
                return;
            }
            Post(() => Launch(intent.ComponentType, intent));
        }

        private static void Launch(Type type, Intent intent)
        {
            if (IsEnded)
            {
                return;
            }
            // ClearTop is the only flag that acts. NewTask and the others have no effect on the
            // stack.
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                Activity old;
                lock (Activities)
                {
                    old = Activities.FirstOrDefault(a => a.GetType() == type);
                }
                if (old != null)
                {
                    foreach (Activity activity in Activities.Skip(Activities.IndexOf(old)).Reverse().ToList())
                    {
                        Destroy(activity);
                    }
                }
            }
            Activity created = (Activity)Activator.CreateInstance(type);
            created.Intent = intent;
            lock (Activities)
            {
                Activities.Add(created);
            }
            created.PerformCreate();
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Activities.Contains(activity))
                {
                    return;
                }
                bool wasTop = activity == TopActivity;
                Destroy(activity);
                if (Activities.Count == 0)
                {
                    End();
                }
                else if (wasTop)
                {
                    TopActivity.PerformResume();
                }
            });
        }

        private static void Destroy(Activity activity)
        {
            lock (Activities)
            {
                Activities.Remove(activity);
            }
            activity.PerformDestroy();
            lock (receivers)
            {
                // Receivers still registered with the destroyed activity are dropped silently,
                // where Android logs a leaked receiver before unregistering it.
                receivers.RemoveAll(r => r.context == activity);
            }
        }

        /// <summary>
        /// 结束应用
        /// </summary>
        public static void End()
        {
            if (IsEnded)
            {
                return;
            }
            IsEnded = true;
            Print("app ended");
        }
        #endregion

        #region 广播
        internal static void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
            {
                receivers.Add((context, receiver, filter));
            }
            //网络状态的粘性广播：注册时就收到一次
            if (filter.Actions.Contains(Android.Net.ConnectivityManager.ConnectivityAction))
            {
                Post(() => receiver.OnReceive(context, new Intent(Android.Net.ConnectivityManager.ConnectivityAction)));
            }
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                receivers.RemoveAll(r => r.receiver == receiver);
            }
        }

        internal static void SendBroadcast(Intent intent)
        {
            List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> matches;
            lock (receivers)
            {
                // A receiver matches on action alone; no category, data or type is compared.
                matches = receivers.Where(r => r.filter.Actions.Contains(intent.Action)).ToList();
            }
            foreach (var match in matches)
            {
                Post(() => match.receiver.OnReceive(match.context, intent));
            }
        }
        #endregion
    }
}
