/*
 * Plain data holder pairing a creation time and text with an Android graphics color.
 */
using Android.Graphics;
using System;

namespace Android_Common.Model
{
    /// <summary>
    /// 用来收集蓝牙传过来的日志
    /// </summary>
    public class RecprdLogInfo
    {
        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public Color Color { get; set; }
    }
}
