/*
 * Points the app's update address at a local UpdateServer process and exercises version checks. A
 * newer version is downloaded, written to the Download folder and handed to install. An equal
 * version is reported as current. A port with nothing listening gives a connect failure.
 * APP_HTTPURL is process-wide, and each server is killed in a finally block so it does not outlive
 * its test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.Runtime;
using Android_SeriaPort.Code.MyMQTT;
using Xunit;
using static Android_SeriaPort.Tests.Isolated;
using static Android_SeriaPort.Tests.PhoneTests;

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 从更新服务（stubs/UpdateServer）更新应用
    /// </summary>
    public class UpdateTests
    {
        private static int FreePort()
        {
            // Port 0 lets the system choose a free port. Stopping the listener releases it for the
            // server or, in the last test, leaves it with nothing listening.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// 应用的更新地址指向本机的端口，打开设置点版本更新
        /// </summary>
        private static Phone.Phone TapVersionUpdate(int port)
        {
            // Set before StartPhone so the freshly loaded app reads this address.
            Environment.SetEnvironmentVariable("APP_HTTPURL", "http://127.0.0.1:" + port + "/WCFService/MonitoringAndroidServices/");
            Phone.Phone phone = StartPhone();
            phone.Do("tab 2");
            phone.Do("tap Rl_version_update");
            return phone;
        }

        /// <summary>
        /// 启动更新服务，等它开始监听
        /// </summary>
        private static Process StartServer(byte[] apk, string version, int port)
        {
            string apkPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".apk");
            File.WriteAllBytes(apkPath, apk);
            // Output is redirected so the readiness line can be read.
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            foreach (string argument in new[] { Path.Combine(AppContext.BaseDirectory, "UpdateServer.dll"), "--apk", apkPath, "--version", version, "--port", port.ToString() })
            {
                info.ArgumentList.Add(argument);
            }
            Process server = Process.Start(info);
            // Blocks until the server prints its listening line, so no request is sent before it
            // accepts connections.
            while (!server.StandardOutput.ReadLine().StartsWith("listening"))
            {
            }
            return server;
        }

        [Fact]
        public void NewerAppIsDownloadedInPiecesAndHandedToInstall() => Run(() =>
        {
            byte[] apk = new byte[1234];
            // A fixed seed makes the same 1234 bytes on every run, and the downloaded file must
            // match them exactly.
            new Random(7).NextBytes(apk);
            int port = FreePort();
            using (Process server = StartServer(apk, "1.0.1", port))
            {
                try
                {
                    Phone.Phone phone = TapVersionUpdate(port);
                    // The app reports its own version as 1.0.0, older than the server's 1.0.1, and
                    // asks to update.
                    WaitFor(phone, "message: 当前版本：1.0.0，最新版本：1.0.1");
                    phone.Do("press positive");
                    WaitUntil(() => phone.IsEnded, 20);
                    Assert.Equal(apk, File.ReadAllBytes(Path.Combine(AndroidHost.DataDir, "external", "files", "Download", "newApk.apk")));
                    // After the download, the app hands the file to install through its
                    // FileProvider content URI and ends.
                    Assert.Contains("install: content://com.hyd.android_seriaport.fileprovider", Log);
                    Assert.Contains("ProgressBar update_progress", Log);
                }
                finally
                {
                    server.Kill();
                }
            }
        });

        [Fact]
        public void SameVersionIsReported() => Run(() =>
        {
            int port = FreePort();
            using (Process server = StartServer(new byte[200], "1.0.0", port))
            {
                try
                {
                    Phone.Phone phone = TapVersionUpdate(port);
                    WaitUntil(() => Log.Contains("toast: 当前已是最新版本：1.0.0"));
                }
                finally
                {
                    server.Kill();
                }
            }
        });

        [Fact]
        public void MqttConnectionIsNotReportedWhenConnectingFails() => Run(() =>
        {
            int port = FreePort();
            using (Process server = StartServer(new byte[200], "1.0.0", port))
            {
                try
                {
                    Environment.SetEnvironmentVariable("APP_HTTPURL", "http://127.0.0.1:" + port + "/WCFService/MonitoringAndroidServices/");
                    // With the address on the update server's port, Connection must return false
                    // rather than report a connection.
                    Assert.False(new MqttService("HYD-CUTTING-000001").Connection());
                }
                finally
                {
                    server.Kill();
                }
            }
        });

        [Fact]
        public void NoServerGivesTheConnectFailure() => Run(() =>
        {
            Phone.Phone phone = TapVersionUpdate(FreePort());
            WaitUntil(() => Log.Contains("toast: 无法连接到服务器"));
        });
    }
}
