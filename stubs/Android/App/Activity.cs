// Android 的替身：Android.App 中的 Application、Activity。活动的生命周期由替身"手机"在 UI 线程上调用。
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
    }

    public class Activity : ContextThemeWrapper
    {
        /// <summary>
        /// 活动的布局
        /// </summary>
        internal View ContentView { get; private set; }
        /// <summary>
        /// 显示中的对话框
        /// </summary>
        internal readonly List<Dialog> Dialogs = new List<Dialog>();

        public Intent Intent { get; set; }

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; private set; }

        internal void PerformCreate()
        {
            OnCreate(null);
            OnStart();
            OnResume();
        }

        internal void PerformResume()
        {
            OnResume();
        }

        internal void PerformDestroy()
        {
            IsFinishing = true;
            lock (Dialogs)
            {
                Dialogs.Clear();
            }
            OnPause();
            OnStop();
            OnDestroy();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.From(this).Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView?.FindViewById<T>(id);
        }

        public View FindViewById(int id)
        {
            return FindViewById<View>(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (AndroidHost.IsMainThread)
            {
                action();
            }
            else
            {
                AndroidHost.Post(action);
            }
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // The request code is dropped, so no result comes back. Android would deliver one to
            // OnActivityResult with that code.
            StartActivity(intent);
        }

        public virtual void Finish()
        {
            AndroidHost.Finish(this);
        }

        /// <summary>
        /// 关闭应用的所有活动
        /// </summary>
        public void FinishAffinity()
        {
            foreach (Activity activity in AndroidHost.Activities.ToList())
            {
                activity.Finish();
            }
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
