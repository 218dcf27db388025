using System;
using System.Net;

namespace Android_Common
{
    public class NetworkClient:WebClient
    {
        private int _Timeout;

        public int Timeout
        {
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        public NetworkClient()
        {
            _Timeout = 5000;
        }

        /// <summary>
        /// 设置超时时间
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest wr = base.GetWebRequest(address);
            wr.Timeout = _Timeout;
            return wr;
        }
    }
}
