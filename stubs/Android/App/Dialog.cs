// Android 的替身：Android.App 中的 Dialog 和 AlertDialog。显示中的对话框挂在它的活动上，替身"手机"打印并操作最上面的一个。
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog
    {
        protected readonly Context context;

        public Dialog(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The theme is ignored here, unlike Android, which styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context)
        {
        }

        internal View ContentView { get; set; }

        public Window Window { get; } = new Window();

        public bool IsShowing { get; private set; }

        /// <summary>
        /// 返回键能否关闭
        /// </summary>
        internal bool Cancelable { get; set; } = true;

        public void SetContentView(View view)
        {
            ContentView = view;
        }

        /// <summary>
        /// This is empty here. Android records whether a touch outside closes the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView?.FindViewById<T>(id);
        }

        public void Show()
        {
            Activity activity = context as Activity;
            if (activity == null || activity.IsFinishing)
            {
                return;
            }
            lock (activity.Dialogs)
            {
                activity.Dialogs.Remove(this);
                activity.Dialogs.Add(this);
            }
            IsShowing = true;
        }

        public void Dismiss()
        {
            if (context is Activity activity)
            {
                lock (activity.Dialogs)
                {
                    activity.Dialogs.Remove(this);
                }
            }
            IsShowing = false;
        }

        public void Cancel()
        {
            Dismiss();
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context)
        {
        }

        internal string Title { get; set; }
        internal string Message { get; set; }
        internal string PositiveText { get; set; }
        internal string NegativeText { get; set; }
        internal EventHandler<DialogClickEventArgs> Positive { get; set; }
        internal EventHandler<DialogClickEventArgs> Negative { get; set; }

        /// <summary>
        /// 按下按钮：先回调再关闭，和 Android 一样
        /// </summary>
        internal void Press(bool positive)
        {
            (positive ? Positive : Negative)?.Invoke(this, new DialogClickEventArgs(positive ? -1 : -2));
            Dismiss();
        }

        public class Builder
        {
            private readonly Context context;
            private readonly AlertDialog dialog;

            public Builder(Context context)
            {
                this.context = context;
                // One dialog is made when the builder is constructed, so Create and Show always
                // hand back that same instance. The Android builder makes a new dialog on each
                // Create.
                dialog = Create(context);
            }

            protected virtual AlertDialog Create(Context context)
            {
                return new AlertDialog(context);
            }

            private string Text(int resId)
            {
                return context.GetString(resId);
            }

            public Builder SetTitle(int titleId)
            {
                return SetTitle(Text(titleId));
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.ContentView = view;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveText = text;
                dialog.Positive = handler;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetPositiveButton(Text(textId), handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.NegativeText = text;
                dialog.Negative = handler;
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetNegativeButton(Text(textId), handler);
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
