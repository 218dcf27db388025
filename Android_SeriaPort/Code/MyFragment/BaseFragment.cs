/*
 * Holds a reference to the shared title bar. InitTitleBar finds it by id m_titBar in the given
 * activity's view tree and stores it for mTitleBar. It is null when that id is absent.
 */
using Android.OS;
using Android_Bluetooth.Code.Model;
using Android_SeriaPort.Code.MyControl;
using AndroidX.Fragment.App;
using static Android_Bluetooth.Code.MyBlueToothService;

namespace Android_SeriaPort.Code.MyFragment
{
    public class BaseFragment: Fragment
    {
        private TitleBar _mTitleBar;

        public TitleBar mTitleBar { get => _mTitleBar; set => _mTitleBar = value; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }


        public TitleBar InitTitleBar(BaseActivity activity)
        {
            _mTitleBar = activity.FindViewById<TitleBar>(Resource.Id.m_titBar);
            return _mTitleBar;
        }
    }
}
