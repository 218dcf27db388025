/*
 * Links a TabLayout to a ViewPager and gives the first three tabs their icons. The base listener
 * moves the pager to the selected tab's page. The overrides here only set the same icon again for
 * that position before passing the call on, so reselect and unselect act just as the base does.
 */
using System.Collections.Generic;

using Google.Android.Material.Tabs;

using AndroidX.ViewPager.Widget;

namespace Android_SeriaPort.Code.MyCallback
{
    /// <summary>
    /// TableLayout选项卡选中事件处理
    /// </summary>
    public class TabSelectedListener : TabLayout.ViewPagerOnTabSelectedListener            
    {
        public TabSelectedListener(ViewPager viewPager, List<TabLayout.Tab> list) : base(viewPager)
        {
            // Only positions 0, 1 and 2 get an icon; any further tabs in the list are left
            // unchanged.
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0)
                    list[0].SetIcon(Resource.Mipmap.ic_shebei);
                else if (i == 1)
                    list[1].SetIcon(Resource.Mipmap.ic_wangluo1);
                else if (i == 2)
                    list[2].SetIcon(Resource.Mipmap.ic_guifang);                  
            }           
        }

        public override void OnTabReselected(TabLayout.Tab tab)
        {
            base.OnTabReselected(tab);
        }

        public override void OnTabSelected(TabLayout.Tab tab)
        {
            if (tab.Position == 0)
                tab.SetIcon(Resource.Mipmap.ic_shebei);
            if (tab.Position == 1)
                tab.SetIcon(Resource.Mipmap.ic_wangluo1);
            if (tab.Position == 2)
                tab.SetIcon(Resource.Mipmap.ic_guifang);
            base.OnTabSelected(tab);
        }
        public override void OnTabUnselected(TabLayout.Tab tab)
        {
            base.OnTabUnselected(tab);
        }
    }
}
