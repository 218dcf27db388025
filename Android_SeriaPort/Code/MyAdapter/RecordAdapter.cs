using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android_Common.Model;

namespace Android_SeriaPort.Code.MyAdapter
{
    /// <summary>
    /// 报警日志列表：时间和按颜色显示的内容
    /// </summary>
    public class RecordAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Held by reference, not copied: ItemCount reads the caller's current Count, so new
        /// entries appear after the adapter is notified.
        /// </summary>
        private List<RecprdLogInfo> list;

        public RecordAdapter(List<RecprdLogInfo> list)
        {
            this.list = list;
        }

        public override int ItemCount
        {
            get { return list.Count; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecyclerItem_RecordLog, parent, false);
            return new RecordViewHolder(view);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            RecordViewHolder viewHolder = (RecordViewHolder)holder;
            RecprdLogInfo info = list[position];
            // HH gives a 24-hour clock with seconds, so five past two in the afternoon shows as
            // 14:05:00.
            viewHolder.tv_LogTime.Text = info.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            viewHolder.tv_LogContent.Text = info.Content;
            // The colour is set on every bind; otherwise a recycled row would keep the colour of
            // the entry it showed before.
            viewHolder.tv_LogContent.SetTextColor(info.Color);
        }

        private class RecordViewHolder : RecyclerView.ViewHolder
        {
            public TextView tv_LogTime;
            public TextView tv_LogContent;

            public RecordViewHolder(View itemView) : base(itemView)
            {
                tv_LogTime = itemView.FindViewById<TextView>(Resource.Id.tv_LogTime);
                tv_LogContent = itemView.FindViewById<TextView>(Resource.Id.tv_LogContent);
            }
        }
    }
}
