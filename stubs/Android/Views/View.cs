// Android 的替身：Android.Views 中的视图树、布局加载器、窗口。视图只记下状态（文字、颜色、可见、选中…），
// 屏幕由替身"手机"按视图树打印。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum Keycode
    {
        Back = 4
    }

    public class KeyEvent
    {
    }

    [Flags]
    public enum GravityFlags
    {
        Bottom = 80
    }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Width and Height are never set in this stub, so they always read 0, unlike Android,
        /// where they give the size the view got from layout.
        /// </summary>
        public int Width { get; }
        public int Height { get; }
        /// <summary>
        /// 背景资源
        /// </summary>
        internal int BackgroundResource { get; private set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            // A disabled view returns false here without raising Click, unlike Android, whose
            // performClick calls the click listener whether or not the view is enabled.
            if (Click == null || !Enabled)
            {
                return false;
            }
            Click(this, EventArgs.Empty);
            return true;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        public View FindViewById(int id)
        {
            return Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>
        /// 替身不绘制，界面按视图的状态打印
        /// </summary>
        public void PostInvalidate()
        {
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        /// <summary>
        /// 打印时显示的文字或状态
        /// </summary>
        internal virtual string State
        {
            get { return ""; }
        }
    }

    public class ViewGroup : View
    {
        private List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// 子视图（别的线程查找时拿到的是一份副本）
        /// </summary>
        internal View[] Children
        {
            get { return children.ToArray(); }
        }

        public void AddView(View child)
        {
            // The stub adds a child that already has a parent without a check, unlike Android,
            // which throws IllegalStateException for such a child.
            child.Parent = this;
            children = new List<View>(children) { child };
        }

        public void RemoveAllViews()
        {
            // The removed children keep their Parent in this stub, unlike Android, which detaches
            // them and clears their parent.
            children = new List<View>();
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class LayoutInflater
    {
        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = Create(XElement.Load(Resources.System.GetLayoutPath(resource)));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// 按标签创建视图：框架控件用简单名，AndroidX 和自定义控件用完整类名
        /// </summary>
        private View Create(XElement element)
        {
            string tag = element.Name.LocalName;
            Type type = Type.GetType(Tags.TryGetValue(tag, out string name) ? name : "Android.Widget." + tag)
                ?? Type.GetType("Android.Views." + tag)
                ?? AndroidHost.AppAssembly.GetType(tag, false, true);
            View view = (View)Activator.CreateInstance(type, context, new AttributeSet(element));
            string id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                view.Id = Resources.System.GetId("Id", id.Substring(id.IndexOf('/') + 1));
            }
            if (view is TextView textView)
            {
                string text = Resources.System.ResolveText((string)element.Attribute(android + "text"));
                if (text != null)
                {
                    textView.Text = text;
                }
                textView.Hint = Resources.System.ResolveText((string)element.Attribute(android + "hint"));
            }
            if (view is CompoundButton button)
            {
                button.Checked = (string)element.Attribute(android + "checked") == "true";
            }
            string visibility = (string)element.Attribute(android + "visibility");
            view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is ViewGroup group)
            {
                foreach (XElement child in element.Elements())
                {
                    group.AddView(Create(child));
                }
            }
            return view;
        }

        private static readonly Dictionary<string, string> Tags = new Dictionary<string, string>()
        {
            { "View", "Android.Views.View" },
            { "androidx.recyclerview.widget.RecyclerView", "AndroidX.RecyclerView.Widget.RecyclerView" },
            { "androidx.viewpager.widget.ViewPager", "AndroidX.ViewPager.Widget.ViewPager" },
            { "com.google.android.material.tabs.TabLayout", "Google.Android.Material.Tabs.TabLayout" },
        };

        private class AttributeSet : IAttributeSet
        {
            private readonly XElement element;

            public AttributeSet(XElement element)
            {
                this.element = element;
            }

            public string GetAttributeValue(string namespaceUri, string name)
            {
                return (string)element.Attribute(XName.Get(name, namespaceUri ?? ""));
            }
        }
    }

    public class Window
    {
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public GravityFlags Gravity { get; private set; }

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
        }

        private class WindowManagerImpl : IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>
    /// 替身手机的屏幕：1080 x 2340
    /// </summary>
    public class Display
    {
        public int Width
        {
            get { return 1080; }
        }
    }

    public class WindowManagerLayoutParams
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
