// Android 的替身：Android.Widget 中工程用到的控件、适配器和 Toast（Toast 打印出来，只能在 UI 线程上创建）。
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public enum BufferType
        {
            Normal
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                string before = text;
                text = value ?? "";
                // Raises TextChanged only when the text really changes, whereas Android fires its
                // text-change callbacks on every SetText, even with the same text.
                if (before != text)
                {
                    TextChanged?.Invoke(this, new TextChangedEventArgs(text));
                }
            }
        }

        public string Hint { get; set; }
        /// <summary>
        /// InputType and KeyListener are only stored here; in Android they change how the view
        /// takes input, and a null KeyListener stops editing.
        /// </summary>
        public InputTypes InputType { get; set; }
        public IKeyListener KeyListener { get; set; }
        /// <summary>
        /// 文字颜色，没有设置时为空
        /// </summary>
        internal Color? TextColor { get; private set; }

        public void SetText(int resid)
        {
            Text = Context.GetString(resid);
        }

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetHint(int resid)
        {
            Hint = Context.GetString(resid);
        }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        internal override string State
        {
            get
            {
                string state = Text != "" ? Text : Hint != null ? "(" + Hint + ")" : "";
                return TextColor == null ? state : state + " [" + TextColor + "]";
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Changing Checked raises no event here, while Android calls the checked-change listener
        /// on each change.
        /// </summary>
        public bool Checked { get; set; }

        internal override string State
        {
            get { return (Checked ? "[x] " : "[ ] ") + base.State; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        private int resId;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetImageResource(int resId)
        {
            this.resId = resId;
        }

        internal override string State
        {
            get { return resId == 0 ? "" : Context.Resources.GetImageName(resId); }
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int Min { get; set; }
        public int Max { get; set; } = 100;
        /// <summary>
        /// Progress is stored as given; Android clamps it to the range from Min to Max.
        /// </summary>
        public int Progress { get; set; }

        internal override string State
        {
            get { return Progress + "/" + Max; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public interface ISpinnerAdapter
    {
        int Count { get; }
        object GetItem(int position);
    }

    public class ArrayAdapter<T> : ISpinnerAdapter
    {
        private readonly List<T> items = new List<T>();

        public ArrayAdapter(Context context, int resource)
        {
        }

        public void Add(T item)
        {
            items.Add(item);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object GetItem(int position)
        {
            return items[position];
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class Spinner : AdapterView
    {
        private ISpinnerAdapter adapter;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        /// <summary>
        /// 设置适配器后，和 Android 一样在布局后选中第一项
        /// </summary>
        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                // Selects item 0 even when the adapter is empty, where Android selects no item.
                AndroidHost.Post(() => SetSelection(0));
            }
        }

        public object SelectedItem
        {
            get { return SelectedItemPosition < 0 ? null : adapter.GetItem(SelectedItemPosition); }
        }

        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition)
            {
                return;
            }
            SelectedItemPosition = position;
            // Raises ItemSelected at once with a null view; Android calls the listener later,
            // after layout, with the selected item's view.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        internal override string State
        {
            get { return SelectedItem + " (" + string.Join(", ", ItemsText()) + ")"; }
        }

        private IEnumerable<string> ItemsText()
        {
            for (int i = 0; i < adapter?.Count; i++)
            {
                yield return i + ":" + adapter.GetItem(i);
            }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast
    {
        private readonly string text;

        private Toast(string text)
        {
            //和 Android 一样：没有 Looper 的线程（线程池、binder 线程）上不能创建 Toast
            if (!AndroidHost.IsMainThread)
            {
                throw new InvalidOperationException("Can't toast on a thread that has not called Looper.prepare()");
            }
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.GetString(resId));
        }

        public void Show()
        {
            // Prints the text instead of showing it; the duration passed to MakeText is ignored.
            AndroidHost.Print("toast: " + text);
        }
    }
}
