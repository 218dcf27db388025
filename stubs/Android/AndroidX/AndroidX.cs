// Android 的替身：工程用到的 AndroidX 和 Material 部分（AppCompatActivity、Fragment、ViewPager、RecyclerView、
// TabLayout、AppCompat 的 AlertDialog、权限、FileProvider）。
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Java.Lang;

namespace AndroidX.Fragment.App
{
    public class Fragment
    {
        internal FragmentActivity activity;

        public Context Context
        {
            get { return activity; }
        }

        public FragmentActivity Activity
        {
            get { return activity; }
        }

        public Resources Resources
        {
            get { return activity.Resources; }
        }

        public View View { get; internal set; }

        public string GetString(int resId)
        {
            return activity.GetString(resId);
        }

        public void StartActivity(Intent intent)
        {
            activity.StartActivity(intent);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroyView()
        {
        }
    }

    public class FragmentManager
    {
        internal readonly FragmentActivity activity;
        internal readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// 把碎片加到活动上并创建它的视图
        /// </summary>
        internal View Add(Fragment fragment, ViewGroup container)
        {
            fragment.activity = activity;
            fragments.Add(fragment);
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(LayoutInflater.From(activity), container, null);
            return fragment.View;
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity()
        {
            SupportFragmentManager = new FragmentManager(this);
        }

        public FragmentManager SupportFragmentManager { get; }

        protected override void OnDestroy()
        {
            foreach (Fragment fragment in SupportFragmentManager.fragments)
            {
                fragment.OnDestroyView();
            }
            base.OnDestroy();
        }
    }

    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        internal readonly FragmentManager fragmentManager;

        public FragmentPagerAdapter(FragmentManager fm)
        {
            fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : FragmentActivity
    {
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        public AlertDialog(Context context) : base(context)
        {
        }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context)
            {
            }

            protected override Android.App.AlertDialog Create(Context context)
            {
                return new AlertDialog(context);
            }
        }
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        /// <summary>
        /// 替身手机上权限都已授予
        /// </summary>
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            // Every permission is reported as granted on a later pass of the UI queue, without
            // asking. Android shows a prompt and may pass back denials.
            AndroidHost.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        }
    }
}

namespace AndroidX.Core.Content
{
    public class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // The absolute path is appended straight after the authority. The real FileProvider
            // builds the path from the names in its configured paths file and throws for a file
            // outside them.
            return Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
        }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter
    {
        public abstract int Count { get; }

        public virtual ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }

    /// <summary>
    /// 页面：设置适配器时创建所有页面的碎片，只显示当前页
    /// </summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter adapter;
        private int currentItem;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal event Action<int> PageSelected;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                RemoveAllViews();
                // Only a FragmentPagerAdapter works here, since other adapters fail the cast, and
                // every page's fragment and view is built at once. The real ViewPager takes any
                // PagerAdapter and builds only the pages near the current one.
                FragmentPagerAdapter pages = (FragmentPagerAdapter)value;
                for (int i = 0; i < pages.Count; i++)
                {
                    AddView(pages.fragmentManager.Add(pages.GetItem(i), this));
                }
                CurrentItem = 0;
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set
            {
                // The value is not clamped to the page range, and PageSelected fires even when the
                // page does not change. The real ViewPager clamps the value and only reports a new
                // page.
                currentItem = value;
                View[] children = Children;
                for (int i = 0; i < children.Length; i++)
                {
                    children[i].Visibility = i == value ? ViewStates.Visible : ViewStates.Gone;
                }
                PageSelected?.Invoke(value);
            }
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>
    /// 列表：设置适配器和数据变化时绑定所有项
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        private Adapter adapter;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LayoutManager Layout { get; private set; }

        public void SetLayoutManager(LayoutManager layout)
        {
            Layout = layout;
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            adapter.recyclerView = this;
            Bind();
        }

        /// <summary>
        /// 替身的屏幕不滚动，所有项都打印
        /// </summary>
        public void SmoothScrollToPosition(int position)
        {
        }

        private void Bind()
        {
            List<View> items = new List<View>();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                // A new holder is created and bound for every item on each bind, and nothing is
                // recycled. The real RecyclerView binds only visible items and reuses holders.
                ViewHolder holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                adapter.OnBindViewHolder(holder, i);
                items.Add(holder.ItemView);
            }
            RemoveAllViews();
            foreach (View item in items)
            {
                AddView(item);
            }
        }

        public abstract class Adapter
        {
            internal RecyclerView recyclerView;

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public void NotifyDataSetChanged()
            {
                recyclerView?.Bind();
            }
        }

        public class ViewHolder
        {
            public ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }
        }

        public abstract class LayoutManager
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }
    }
}

namespace Google.Android.Material.Tabs
{
    /// <summary>
    /// 选项卡：和 ViewPager 关联后，选项卡的文字来自页面标题，选中选项卡切换页面
    /// </summary>
    public class TabLayout : ViewGroup
    {
        private readonly List<Tab> tabs = new List<Tab>();
        private readonly List<IOnTabSelectedListener> listeners = new List<IOnTabSelectedListener>();
        private Tab selected;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public Tab NewTab()
        {
            return new Tab(this);
        }

        public Tab GetTabAt(int index)
        {
            // An index out of range throws here, while the real TabLayout returns null.
            return tabs[index];
        }

        public void AddTab(Tab tab)
        {
            tabs.Add(tab);
            if (selected == null)
            {
                Select(tab);
            }
        }

        public void AddOnTabSelectedListener(IOnTabSelectedListener listener)
        {
            listeners.Add(listener);
        }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            tabs.Clear();
            selected = null;
            for (int i = 0; i < viewPager.Adapter.Count; i++)
            {
                AddTab(NewTab().SetText(viewPager.Adapter.GetPageTitleFormatted(i)?.ToString()));
            }
            // Each call adds another page listener and tab listener without removing the ones from
            // an earlier call. The real TabLayout replaces the listeners it set up before.
            viewPager.PageSelected += position =>
            {
                if (tabs[position] != selected)
                {
                    Select(tabs[position]);
                }
            };
            AddOnTabSelectedListener(new ViewPagerOnTabSelectedListener(viewPager));
        }

        internal void Select(Tab tab)
        {
            if (tab == selected)
            {
                foreach (IOnTabSelectedListener listener in listeners.ToList())
                {
                    listener.OnTabReselected(tab);
                }
                return;
            }
            Tab old = selected;
            selected = tab;
            foreach (IOnTabSelectedListener listener in listeners.ToList())
            {
                if (old != null)
                {
                    listener.OnTabUnselected(old);
                }
                listener.OnTabSelected(tab);
            }
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        internal override string State
        {
            get { return string.Join(" ", tabs.Select(t => t == selected ? "[" + t.Text + "]" : t.Text)); }
        }

        public class Tab
        {
            private readonly TabLayout parent;
            private string contentDescription;

            internal Tab(TabLayout parent)
            {
                this.parent = parent;
            }

            public string Text { get; private set; }
            public int Icon { get; private set; }

            /// <summary>
            /// 没有设置时和文字相同
            /// </summary>
            public string ContentDescription
            {
                get { return contentDescription ?? Text; }
                set { contentDescription = value; }
            }

            public int Position
            {
                get { return parent.tabs.IndexOf(this); }
            }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }

            public Tab SetText(int resId)
            {
                return SetText(parent.Context.GetString(resId));
            }

            public Tab SetIcon(int resId)
            {
                Icon = resId;
                return this;
            }

            public void Select()
            {
                parent.Select(this);
            }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }

        public interface IOnTabSelectedListener
        {
            void OnTabSelected(Tab tab);
            void OnTabUnselected(Tab tab);
            void OnTabReselected(Tab tab);
        }

        public class ViewPagerOnTabSelectedListener : IOnTabSelectedListener
        {
            private readonly ViewPager viewPager;

            public ViewPagerOnTabSelectedListener(ViewPager viewPager)
            {
                this.viewPager = viewPager;
            }

            public virtual void OnTabSelected(Tab tab)
            {
                if (viewPager.CurrentItem != tab.Position)
                {
                    viewPager.CurrentItem = tab.Position;
                }
            }

            public virtual void OnTabUnselected(Tab tab)
            {
            }

            public virtual void OnTabReselected(Tab tab)
            {
            }
        }
    }
}
