/*
 * Draws a circular temperature gauge: a light gray full ring, a coloured progress arc over it, and
 * the value with "°C" in the centre. Callers set Progress, MaxProgress, ProgressStrokeWidth and
 * TemperatureAlarmStatus, and OnDraw reads all of them on every draw. The Progress setter only
 * stores the value, while setProgressNotInUiThread stores it and also queues a redraw.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android_Bluetooth.Code.Model;

namespace Android_SeriaPort.Code.MyControl
{
    public class Circle : View
    {
        public Circle(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize();
        }

        public Circle(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            this.oval = new RectF();
            this.paint = new Paint();
        }

        /// <summary>
        /// One Paint is shared by three passes: the track ring, the progress arc (which keeps the
        /// track's stroke width and style and changes only the colour), and the text (stroke width
        /// 1, fill style).
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            int width = this.Width;
            int height = this.Height;
            // Both sides become the smaller one so the ring stays round and sits in the top-left
            // square; a 300 by 200 view draws in a 200 by 200 area.
            if (width != height)
            {
                int min = Math.Min(width, height);
                width = min;
                height = min;
            }
            this.paint.AntiAlias = true;//设置是否抗锯齿
            this.paint.Color = Color.Rgb(237, 237, 237);
            canvas.DrawColor(Color.Transparent);
            this.paint.StrokeWidth = this.ProgressStrokeWidth;
            this.paint.SetStyle(Paint.Style.Stroke);
            // The stroke is centred on the oval's edge, so the bounds are inset by half the stroke
            // to keep it inside the square; with 35 the integer half is 17, so a 200 square gives
            // an oval from 17 to 183.
            this.oval.Left = this.ProgressStrokeWidth / 2;
            this.oval.Top = this.ProgressStrokeWidth / 2;
            this.oval.Right = width - this.ProgressStrokeWidth / 2;
            this.oval.Bottom = height - this.ProgressStrokeWidth / 2;
            canvas.DrawArc(this.oval, -90.0f, 360f, false, this.paint);
            // Green means no alarm, red means high and orange means low; any other status keeps
            // the light gray of the track.
            if (_TemperatureAlarmStatus == SeialPortData.TemperatureAlarmStatus.None)
            {
                this.paint.Color = Color.Rgb(112, 205, 112);
            }
            else if (_TemperatureAlarmStatus == SeialPortData.TemperatureAlarmStatus.Height)
            {
                this.paint.Color = Color.Rgb(255, 0, 0);
            }
            else if (_TemperatureAlarmStatus == SeialPortData.TemperatureAlarmStatus.Low)
            {
                this.paint.Color = Color.Rgb(255, 162, 0);
            }
            // Progress is a float, so the division is floating point: 50 of 100 sweeps 180 degrees
            // clockwise from 12 o'clock. MaxProgress must be nonzero to give a finite sweep.
            canvas.DrawArc(this.oval, -90.0f, this.Progress / this.MaxProgress * 360f, false, this.paint);
            this.paint.Color = Color.Rgb(128, 128, 128);
            this.paint.StrokeWidth = 1f;
            string text = Progress.ToString() + "°C";
            // Text size is a quarter of the side; in a 200 square it is 50, and the text is
            // centred by its measured width with its baseline at 100 + 25 - 25 = 100.
            int textHeight = height /4;
            this.paint.TextSize = textHeight;
            int textWidth = (int)this.paint.MeasureText(text, 0, text.Length);
            this.paint.SetStyle(Paint.Style.Fill);
            canvas.DrawText(text, width / 2 - textWidth / 2, height / 2 + textHeight / 2-25, this.paint);
        }

        /// <summary>
        /// 设置温度警告类型
        /// </summary>
        public SeialPortData.TemperatureAlarmStatus TemperatureAlarmStatus
        {
            set { _TemperatureAlarmStatus = value; }
            get { return _TemperatureAlarmStatus; }
        }
        public int MaxProgress { get; set; } = 100;
        /// <summary>
        /// Setting this does not invalidate the view, so the ring changes only when it is next
        /// drawn.
        /// </summary>
        public float Progress
        {
            set
            {
                this.progress = value;
            }
            get { return this.progress; }
        }

        private float progress;

        public int ProgressStrokeWidth { set; get; } = 35;

        private SeialPortData.TemperatureAlarmStatus _TemperatureAlarmStatus;
        private RectF oval;
        private Paint paint;

        /// <summary>
        /// PostInvalidate queues a redraw and can be called from a background thread.
        /// </summary>
        public void setProgressNotInUiThread(int progress)
        {
            this.progress = progress;
            this.PostInvalidate();
        }
    }
}
