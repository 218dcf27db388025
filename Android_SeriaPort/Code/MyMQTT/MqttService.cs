/*
 * Receives device status over MQTT and turns each message into an MqttInfo. The constructor
 * derives the topic from the device number, then Init registers the connect and disconnect
 * handlers. On every connect, the client re-subscribes to that topic and installs exactly one
 * message handler. That handler parses the '|'-separated name=value payload and raises
 * EvenReceived. On disconnect, unless Android_Bluetooth.Constans.IsConnection is set, a loop
 * retries every 5 seconds and reports through EvenDisconnected and the app log. Connection and
 * Disconnected drive the link directly and update IsConnection.
 */
using Android.Graphics;
using Android_Bluetooth.Code.Model;
using Android_SeriaPort.Model;
using MQTTnet;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text;

namespace Android_SeriaPort.Code.MyMQTT
{
    public class MqttService
    {
        /// <summary>
        /// Carries one fully parsed message; fields whose names are absent from the payload keep
        /// MqttInfo's defaults.
        /// </summary>
        public delegate void DelReceived(MqttInfo data);
        /// <summary>
        /// 接收事件
        /// </summary>
        public event DelReceived EvenReceived;
        /// <summary>
        /// Carries a status text; it is raised both for each failed retry round and once when
        /// reconnection succeeds.
        /// </summary>
        public delegate void DelDisconnected(string msg);
        /// <summary>
        /// 断开连接事件
        /// </summary>
        public event DelDisconnected EvenDisconnected;

        /// <summary>
        /// DeviceNo_18 holds the number as passed in. DeviceNo_15 is that number without its first
        /// four characters, and it serves as the topic both for subscribing and for filtering
        /// incoming messages.
        /// </summary>
        public string DeviceNo_18 = "";
        public string DeviceNo_15 = "";

        IMqttClient mqttClient;
        MqttClientOptions Options;

        /// <summary>
        /// 网路是否已经连接上
        /// </summary>
        public bool IsConnection = false;

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="deviceNo"></param>
        public MqttService(string deviceNo)
        {
            DeviceNo_18 = deviceNo;
            // Remove(0, 4) drops the first four characters, so "ABCD1234" becomes "1234". A number
            // shorter than four characters throws ArgumentOutOfRangeException before Init runs.
            DeviceNo_15 = deviceNo.Remove(0, 4);
            Init();
        }

        /// <summary>
        /// 获取接收到数据
        /// </summary>
        public void Init()
        {
            // The client is created only once, but the handlers below are added rather than
            // replaced, so each further call to Init registers another pair.
            if (mqttClient == null)
                mqttClient = new MqttClientFactory().CreateMqttClient();


            mqttClient.DisconnectedAsync += async c =>
            {
                // Reconnection is attempted only when Android_Bluetooth.Constans.IsConnection is
                // false.
                if (!Android_Bluetooth.Constans.IsConnection)
                {

                    var options = new MqttClientDisconnectOptions();
                    mqttClient.DisconnectAsync(options);

                    // Up to 100 rounds, each waiting 5 s first, so retrying gives up after about
                    // 500 s if the broker never returns. The loop exits early once IsConnected is
                    // true, setting IsConnection and sending a success notice.
                    for (int i = 0; i < 100; i++)
                    {
                        await System.Threading.Tasks.Task.Delay(5000);
                        if (!mqttClient.IsConnected)
                        {
                            IsConnection = false;
                            // The log entry and the event are both produced only when
                            // EvenDisconnected has a subscriber.
                            if (EvenDisconnected != null)
                            {
                                Android_Common.App.AddRecprLog("网路连接异常，正在重试...", Color.Blue);
                                EvenDisconnected("网路连接异常，正在重试...");
                            }
                            try
                            {
                                // A failed attempt is swallowed, and the next round tries again
                                // after another 5 s.
                                await mqttClient.ConnectAsync(Options);
                            }
                            catch (Exception)
                            {
                                //连接失败，5秒后再试
                            }
                        }
                        else
                        {
                            IsConnection = true;
                            if (EvenDisconnected != null)
                            {
                                Android_Common.App.AddRecprLog("网络已重新连接成功.", Color.Blue);
                                EvenDisconnected("网络已重新连接成功.");
                            }
                            break;
                        }
                    }
                }
            };
            // Kept outside the connect handler so each new connect can detach the handler
            // installed by the previous one. Without this, every reconnect would add another
            // handler, and each message would be parsed and raised that many times.
            Func<MqttApplicationMessageReceivedEventArgs, System.Threading.Tasks.Task> receivedHandler = null;
            mqttClient.ConnectedAsync += async request =>
            {
                if (receivedHandler != null)
                    mqttClient.ApplicationMessageReceivedAsync -= receivedHandler;//只保留一个接收处理
                receivedHandler = c =>
                {
                    string recv_topic = c.ApplicationMessage.Topic;
                    // Messages on any other topic are ignored.
                    if (recv_topic == DeviceNo_15)
                    {
                        byte[] info = c.ApplicationMessage.Payload.ToArray();
                        string src = Encoding.UTF8.GetString(info);//接收到的数据
                        // The payload is name=value pairs joined by '|', for example
                        // "Q1=36.5|N=25|SS=129". Every segment must contain '=', otherwise
                        // valArray[1] throws and no item is raised. Unknown names are ignored, and
                        // a repeated name overwrites the earlier value.
                        var dataArray = src.Split('|');
                        var item = new MqttInfo();
                        foreach (var i in dataArray)
                        {
                            var valArray = i.Split('=');
                            var name = valArray[0];
                            var value = valArray[1];
                            // For Q, Z and J, the digit encodes the channel status: 0 is 关闭, 1 is
                            // 开启1, 2 is 开启2 and 3 is 待机. The value is that channel's temperature.
                            switch (name)
                            {
                                case "Q0"://切个保护关
                                    item.IsQieGeAlarm = SeialPortData.TemperatureAlarmStatus.关闭;
                                    item.QieGeBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "Z0"://准直保护关
                                    item.IsZhunZhiAlarm = SeialPortData.TemperatureAlarmStatus.关闭;
                                    item.ZhunZhiBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "J0"://聚焦保护关
                                    item.IsJuJiaoAlarm = SeialPortData.TemperatureAlarmStatus.关闭;
                                    item.JuJiaoTemperature = Convert.ToSingle(value);
                                    break;
                                case "Q1"://切个保护开
                                    item.IsQieGeAlarm = SeialPortData.TemperatureAlarmStatus.开启1;
                                    item.QieGeBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "Z1"://准直保护开
                                    item.IsZhunZhiAlarm = SeialPortData.TemperatureAlarmStatus.开启1;
                                    item.ZhunZhiBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "J1"://聚焦保护开
                                    item.IsJuJiaoAlarm = SeialPortData.TemperatureAlarmStatus.开启1;
                                    item.JuJiaoTemperature = Convert.ToSingle(value);
                                    break;
                                case "Q2"://切个保护开
                                    item.IsQieGeAlarm = SeialPortData.TemperatureAlarmStatus.开启2;
                                    item.QieGeBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "Z2"://准直保护开
                                    item.IsZhunZhiAlarm = SeialPortData.TemperatureAlarmStatus.开启2;
                                    item.ZhunZhiBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "J2"://聚焦保护开
                                    item.IsJuJiaoAlarm = SeialPortData.TemperatureAlarmStatus.开启2;
                                    item.JuJiaoTemperature = Convert.ToSingle(value);
                                    break;
                                case "Q3"://切个保护待机
                                    item.IsQieGeAlarm = SeialPortData.TemperatureAlarmStatus.待机;
                                    item.QieGeBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "Z3"://准直保护待机
                                    item.IsZhunZhiAlarm = SeialPortData.TemperatureAlarmStatus.待机;
                                    item.ZhunZhiBaoHuTemperature = Convert.ToSingle(value);
                                    break;
                                case "J3"://聚焦保护待机
                                    item.IsJuJiaoAlarm = SeialPortData.TemperatureAlarmStatus.待机;
                                    item.JuJiaoTemperature = Convert.ToSingle(value);
                                    break;
                                case "Z"://准直位置
                                    // The raw value is divided by 100 and multiplied by 6.5, so
                                    // "50" gives 0.5 × 6.5 = 3.25.
                                    item.RulerValue = Convert.ToSingle((Convert.ToSingle(value) / 100f) * 6.5);
                                    break;
                                case "N":
                                    item.Internal_Wendu = Convert.ToInt32(value);
                                    break;
                                case "S":
                                    item.Internal_ShiDu = Convert.ToInt32(value);
                                    break;
                                case "G":
                                    item.Internal_GuangLan = Convert.ToInt32(value);
                                    break;
                                case "Y":
                                    // Divided by 100, then rounded to two decimals through text
                                    // formatting, so "12345" gives 123.45.
                                    item.Internal_AirPressureValue = float.Parse((Convert.ToSingle(value) / 100f).ToString("0.00"));
                                    break;
                                case "SS":
                                    // Bit flags from the lowest bit upward. "129" (0x81) sets
                                    // IsAirLeak and Is4GNetwork and clears the other eight flags.
                                    int anwser = Convert.ToInt32(value);
                                    item.IsAirLeak = Convert.ToBoolean(anwser & 0x1);
                                    item.IsAirPressurek = Convert.ToBoolean(anwser & 0x2);
                                    item.IsDrawerOpen = Convert.ToBoolean(anwser & 0x4);
                                    item.IsInternal_Wendu_BJ = Convert.ToBoolean(anwser & 0x8);
                                    item.IsInternalShiDu_BJ = Convert.ToBoolean(anwser & 0x10);
                                    item.IsInternal_GuangLan_BJ = Convert.ToBoolean(anwser & 0x20);
                                    item.IsCardError = Convert.ToBoolean(anwser & 0x40);
                                    item.Is4GNetwork = Convert.ToBoolean(anwser & 0x80);
                                    item.IsCollision = Convert.ToBoolean(anwser & 0x100);
                                    item.IsTouch = Convert.ToBoolean(anwser & 0x200);
                                    break;
                            }
                        }
                        // Raised synchronously inside the MQTT receive callback, so UI subscribers
                        // must switch threads themselves, as the fragments do with RunOnUiThread.
                        if (EvenReceived != null)
                            EvenReceived(item);
                    }
                    return System.Threading.Tasks.Task.CompletedTask;
                };
                mqttClient.ApplicationMessageReceivedAsync += receivedHandler;
                // Subscribing on each connect, not once, means connections made by the retry loop
                // are subscribed again. AtMostOnce means a message lost in transit is not
                // redelivered.
                var topicFilters = new List<MQTTnet.Packets.MqttTopicFilter>();
                topicFilters.Add(new MQTTnet.Packets.MqttTopicFilter
                {
                    Topic = DeviceNo_15,
                    QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.AtMostOnce
                });
                var mqttSubscribeOptions = new MqttClientSubscribeOptions()
                {
                    TopicFilters = topicFilters,
                };
                await mqttClient.SubscribeAsync(mqttSubscribeOptions);
            };
        }


        /// <summary>
        /// 连接状态
        /// </summary>
        /// <returns></returns>
        public bool Connection()
        {
            try
            {
                // GetVersion acts as a reachability gate. If it throws, including when the 500
                // timeout is exceeded, ConnectAsync is never tried and false is returned.
                WebService.LCService w = new WebService.LCService();
                w.Timeout = 500;
                string str = w.GetVersion();
                // Wait() blocks the caller until the connect completes. A connect failure surfaces
                // as an exception caught below, which leaves IsConnection false.
                mqttClient.ConnectAsync(Options).Wait();
                IsConnection = true;
            }
            catch (Exception)
            {
                IsConnection = false;
            }
            return IsConnection;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public async void Disconnected()
        {
            // IsConnection is cleared before the await, so it already reads false while the
            // disconnect is in progress. The DisconnectedAsync handler then fires, so the retry
            // loop starts unless Android_Bluetooth.Constans.IsConnection is true.
            IsConnection = false;
            var options = new MqttClientDisconnectOptions();
            await mqttClient.DisconnectAsync(options);
        }

    }
}
