/*
 * Shows the shared log list Android_Common.App.RecprdLogList in a RecyclerView. OnCreateView
 * inflates the layout once. RereshfLog, called after log changes, swaps the empty placeholder for
 * the list the first time it finds entries. It then notifies the adapter and scrolls toward the
 * end, posting all view work through RunOnUiThread.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android_Bluetooth.Code.Model;
using Android_SeriaPort.Code.MyAdapter;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;

namespace Android_SeriaPort.Code.MyFragment
{
    public class RecorFragment : Fragment
    {
        View view;
        RecyclerView rc_LogList;
        RecordAdapter recyclerAdapter;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (view == null)
                view = inflater.Inflate(Resource.Layout.Fragment_Record, container, false);
            return view;
        }

        /// <summary>
        /// Does nothing until OnCreateView has run, since view is null before that.
        /// </summary>
        public void RereshfLog()
        {
            if (view != null)
            {
                var activity = (Android.App.Activity)view.Context;

                // Setup happens once: rc_LogList stays null only until the posted setup block
                // assigns it. The adapter is built over the shared list object, so entries added
                // later appear after NotifyDataSetChanged.
                if (Android_Common.App.RecprdLogList.Count != 0 && rc_LogList == null)
                {
                    activity.RunOnUiThread(() =>
                    {
                        try
                        {
                            var layout_None = view.FindViewById<LinearLayout>(Resource.Id.layout_None);
                            layout_None.Visibility = ViewStates.Gone;
                            rc_LogList = view.FindViewById<RecyclerView>(Resource.Id.rc_LogList);
                            var layoutManager = new LinearLayoutManager(view.Context);
                            rc_LogList.SetLayoutManager(layoutManager);
                            rc_LogList.Visibility = ViewStates.Visible;
                            recyclerAdapter = new RecordAdapter(Android_Common.App.RecprdLogList);
                            rc_LogList.SetAdapter(recyclerAdapter);
                        }
                        catch
                        {

                        }

                    });
                }

                if (Android_Common.App.RecprdLogList.Count != 0)
                {
                    // Posted after the setup block, so the UI thread runs setup first. The catch
                    // also absorbs any exception from the notify or the scroll.
                    activity.RunOnUiThread(() =>
                    {
                        try
                        {
                            recyclerAdapter.NotifyDataSetChanged();
                            rc_LogList.SmoothScrollToPosition(Android_Common.App.RecprdLogList.Count + 1);
                        }
                        catch { }

                    });
                }

                // Caps the log by emptying it entirely once it holds more than 200 entries, not by
                // trimming it. The lock is on the list object, so it only excludes code that locks
                // that same list. The clear can run before the posted refresh, which then redraws
                // the now-empty list.
                if (Android_Common.App.RecprdLogList.Count > 200)
                {
                    lock (Android_Common.App.RecprdLogList)
                    {
                        Android_Common.App.RecprdLogList.Clear();
                    }
                }
            }
        }
    }
}
