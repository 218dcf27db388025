using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android_Bluetooth.Model;

namespace Android_SeriaPort.Code.MyAdapter
{
    /// <summary>
    /// 扫描到的蓝牙设备列表：名称和地址，点击连接
    /// </summary>
    public class BlueDeviceAdapter : RecyclerView.Adapter
    {
        public delegate void DeviceClick(BlueDevice device);
        /// <summary>
        /// 点击设备
        /// </summary>
        public event DeviceClick ItemClick;

        private List<BlueDevice> list;

        public BlueDeviceAdapter(List<BlueDevice> list)
        {
            this.list = list;
        }

        public override int ItemCount
        {
            get { return list.Count; }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecyclerItem_BuletoothLog, parent, false);
            BlueDeviceViewHolder holder = new BlueDeviceViewHolder(view);
            // The handler is attached once per holder and reads holder.Device at click time. That
            // field is reassigned on every bind, so a recycled row reports the device it currently
            // shows.
            view.Click += (sender, e) => ItemClick?.Invoke(holder.Device);
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            BlueDeviceViewHolder viewHolder = (BlueDeviceViewHolder)holder;
            // Stored on the holder so the click handler above can find the bound device without a
            // position lookup.
            viewHolder.Device = list[position];
            viewHolder.tvBtName.Text = viewHolder.Device.Name;
            viewHolder.tvBtAddress.Text = viewHolder.Device.Address;
        }

        private class BlueDeviceViewHolder : RecyclerView.ViewHolder
        {
            public BlueDevice Device;
            public TextView tvBtName;
            public TextView tvBtAddress;

            public BlueDeviceViewHolder(View itemView) : base(itemView)
            {
                tvBtName = itemView.FindViewById<TextView>(Resource.Id.tvBtName);
                tvBtAddress = itemView.FindViewById<TextView>(Resource.Id.tvBtAddress);
            }
        }
    }
}
