using System.Collections.Generic;
using AndroidX.Fragment.App;
using Java.Lang;

namespace Android_SeriaPort.Code.MyAdapter
{
    /// <summary>
    /// 主页面选项卡的页面
    /// </summary>
    public class TabLayoutAdapter : FragmentPagerAdapter
    {
        private string[] titles;
        private List<Fragment> fragments;

        public TabLayoutAdapter(string[] titles, List<Fragment> fragments, FragmentManager fm) : base(fm)
        {
            this.titles = titles;
            this.fragments = fragments;
        }

        /// <summary>
        /// The page count follows fragments only. titles needs at least as many entries, or
        /// GetPageTitleFormatted throws for the extra positions.
        /// </summary>
        public override int Count
        {
            get { return fragments.Count; }
        }

        public override Fragment GetItem(int position)
        {
            return fragments[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // Wrapped as a Java string because the pager API returns an ICharSequence.
            return new String(titles[position]);
        }
    }
}
