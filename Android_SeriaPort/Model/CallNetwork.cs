/*
 * Wraps the HTTP calls used for version checks and for downloading pieces of an APK. GetApk posts
 * a JSON request that names a byte range and deserializes the reply into the caller's type.
 * GetVersion either blocks on a GET or, in its callback form, downloads in the background and
 * reports a WebExceptionStatus with the result. The blocking calls let network exceptions reach
 * the caller.
 */
using System;
using System.Net;
using System.Text;
using Android_Common;
using Android_Bluetooth.Code.Common;
using Android_Bluetooth.Code.Helper;
using Android.Content.Res;

namespace Android_SeriaPort.Model
{
    public static class CallNetwork
    {
        /// <summary>
        /// Receives the deserialized result, or default(T) on failure, together with the outcome
        /// status.
        /// </summary>
        public delegate void ClientCompleted<T>(T t, WebExceptionStatus Status);
        public static T GetApk<T>(Int64 FileStartIndex, Int64 FileEndIndex)
        {
            // The range is sent wrapped in ActionResult with FileDataBase64 left empty; the
            // response is deserialized straight into T, so T must match the shape of the server's
            // reply.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(new ActionResult<AndroidApkInfo>(new AndroidApkInfo()
            {
                FileEndIndex = FileEndIndex,
                FileStartIndex = FileStartIndex,
                FileDataBase64 = "",
            }));

            string ret = Post(App.HttpUrl_GetApk, json);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(ret);
        }
        public static T GetVersion<T>()
        {
            string ret = Get(App.HttpUrl_GetVersion);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(ret);

        }

        public static void GetVersion<T>(ClientCompleted<T> action)
        {
            T obj = default(T);
            // When App.IsNetWorkStatus is false, no request is made and the callback runs at once
            // with default(T) and UnknownError.
            if (App.IsNetWorkStatus)
            {
                using (NetworkClient webClient = new NetworkClient())
                {
                    webClient.DownloadStringCompleted += (sender, e) =>
                    {
                        if (e.Error != null)
                        {
                            var exception = (WebException)e.Error;
                            action(obj, exception.Status);
                        }
                        else
                        {
                            obj = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(e.Result);
                            action(obj, WebExceptionStatus.Success);
                            webClient.Dispose();
                        }
                    };

                    webClient.DownloadStringAsync(new Uri(App.HttpUrl_GetVersion));
                }
            }
            else
            {
                action(obj, WebExceptionStatus.UnknownError);
            }
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string Get(string uri)
        {
            WebClient Client = new WebClient();
            return Client.DownloadString(uri);
        }
        /// <summary>
        /// 请求并返回响应
        /// </summary>
        /// <param name="uri">http://127.0.0.1:8080</param>
        /// <param name="data">{ "a": "123" }</param>
        /// <returns></returns>
        private static string Post(string uri, string data)
        {
            WebClient Client = new WebClient();
            // The JSON content type and UTF-8 encoding make the body go out as UTF-8 JSON.
            Client.Headers.Add("Content-Type", "application/json");
            Client.Encoding = Encoding.UTF8;

            string ret = Client.UploadString(uri, "POST", data);

            return ret;
        }
    }
}
