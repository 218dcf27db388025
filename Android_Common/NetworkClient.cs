/*
 * Wraps WebClient so each request gets a timeout, 5000 ms unless changed, and connection failures
 * surface as WebExceptionStatus.ConnectFailure.
 */
using System;
using System.Net;
using System.Net.Sockets;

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
            // Applied when each request is created, so a new Timeout value affects later requests
            // only.
            wr.Timeout = _Timeout;
            return wr;
        }

        /// <summary>
        /// 连接不上服务器时和 Xamarin (Mono) 一样报告 ConnectFailure，.NET 报告的是 UnknownError
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            try
            {
                return base.GetWebResponse(request, result);
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.UnknownError && e.InnerException?.InnerException is SocketException)
            {
                // Only UnknownError with a SocketException two levels down is rewritten, keeping
                // message and inner exception; other errors propagate unchanged.
                throw new WebException(e.Message, e.InnerException, WebExceptionStatus.ConnectFailure, null);
            }
        }
    }
}
