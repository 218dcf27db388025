// 替身手机：本机没有 Android 手机。它在替身 Android 上启动应用的启动活动，执行操作命令，
// 每个命令后打印屏幕：最上面的活动和它打开的对话框中可见的控件，一行一个（类型、id、文字或状态）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Tabs;

namespace Phone
{
    public class Phone
    {
        public Phone(string dataDir, TextWriter output)
        {
            AndroidHost.DataDir = dataDir;
            AndroidHost.Output = output;
        }

        /// <summary>
        /// 开机，打开应用
        /// </summary>
        public string Start()
        {
            AndroidHost.Start(typeof(Android_SeriaPort.MainActivity).Assembly);
            AndroidHost.WaitIdle();
            return Print();
        }

        public bool IsEnded
        {
            get { return AndroidHost.IsEnded; }
        }

        /// <summary>
        /// 执行一个命令，返回之后的屏幕
        /// </summary>
        public string Do(string command)
        {
            AndroidHost.Print("> " + command);
            string[] words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words.FirstOrDefault())
                {
                    case "screen":
                    case null:
                        break;
                    case "wait":
                        Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1])));
                        break;
                    case "board":
                        Board(words);
                        break;
                    default:
                        AndroidHost.Run(() => Operate(words));
                        break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
            {
                AndroidHost.Print("error: " + e.Message);
            }
            catch (Exception e)
            {
                AndroidHost.Print("FATAL EXCEPTION: main: " + e);
            }
            AndroidHost.WaitIdle();
            return Print();
        }

        /// <summary>
        /// 主板：board REG VALUE 设置连着的（或第一块）主板的寄存器；board off/on 主板离开/回到蓝牙范围
        /// </summary>
        private static void Board(string[] words)
        {
            ControllerBoard board = ControllerBoard.All.FirstOrDefault(b => b.Connections.Length > 0) ?? ControllerBoard.All[0];
            if (words[1] == "off" || words[1] == "on")
            {
                board.InReach = words[1] == "on";
            }
            else
            {
                string[] args = words[2].Split(' ');
                board.Registers[int.Parse(words[1])] = ushort.Parse(args[0]);
            }
        }

        private static void Operate(string[] words)
        {
            Activity activity = AndroidHost.TopActivity ?? throw new ArgumentException("no activity");
            Dialog dialog = TopDialog(activity);
            switch (words[0])
            {
                case "tap":
                    View view = Find(activity, dialog, words[1]);
                    if (!view.PerformClick())
                    {
                        throw new ArgumentException(words[1] + " does not respond to a tap");
                    }
                    break;
                case "type":
                    //清空后一个字一个字地输入
                    TextView field = Find<TextView>(activity, dialog, words[1]);
                    field.Text = "";
                    foreach (char c in words.Length > 2 ? words[2] : "")
                    {
                        field.Text += c;
                    }
                    break;
                case "check":
                    CompoundButton button = Find<CompoundButton>(activity, dialog, words[1]);
                    button.Checked = !button.Checked;
                    break;
                case "pick":
                    View list = Find(activity, dialog, words[1]);
                    int position = int.Parse(words[2]);
                    if (list is Spinner spinner)
                    {
                        spinner.SetSelection(position);
                    }
                    else
                    {
                        ((RecyclerView)list).Children[position].PerformClick();
                    }
                    break;
                case "tab":
                    TabLayout tabs = Views(activity.ContentView).OfType<TabLayout>().FirstOrDefault() ?? throw new ArgumentException("no tabs");
                    tabs.GetTabAt(int.Parse(words[1])).Select();
                    break;
                case "press":
                    AlertDialog alert = dialog as AlertDialog ?? throw new ArgumentException("no alert dialog");
                    alert.Press(words[1] == "positive");
                    break;
                case "back":
                    if (dialog != null)
                    {
                        if (dialog.Cancelable)
                        {
                            dialog.Cancel();
                        }
                    }
                    else
                    {
                        activity.OnKeyDown(Keycode.Back, new KeyEvent());
                    }
                    break;
                default:
                    throw new ArgumentException("unknown command " + words[0]);
            }
        }

        private static Dialog TopDialog(Activity activity)
        {
            lock (activity.Dialogs)
            {
                return activity.Dialogs.LastOrDefault();
            }
        }

        private static T Find<T>(Activity activity, Dialog dialog, string idName) where T : View
        {
            return Find(activity, dialog, idName) as T ?? throw new ArgumentException(idName + " is not a " + typeof(T).Name);
        }

        /// <summary>
        /// 按 id 名字找可见的控件：有对话框时在对话框中找
        /// </summary>
        private static View Find(Activity activity, Dialog dialog, string idName)
        {
            View root = dialog != null ? dialog.ContentView : activity.ContentView;
            return Views(root).FirstOrDefault(v => IdName(v) == idName) ?? throw new ArgumentException("no visible " + idName);
        }

        /// <summary>
        /// 可见的控件，按树的顺序
        /// </summary>
        private static IEnumerable<View> Views(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return view;
            if (view is ViewGroup group)
            {
                foreach (View child in group.Children.SelectMany(Views))
                {
                    yield return child;
                }
            }
        }

        private static string IdName(View view)
        {
            return view.Id == -1 ? "" : Resources.System.GetName("Id", view.Id);
        }

        /// <summary>
        /// 打印屏幕
        /// </summary>
        public string Print()
        {
            StringBuilder screen = new StringBuilder();
            AndroidHost.Run(() =>
            {
                Activity activity = AndroidHost.TopActivity;
                if (activity == null)
                {
                    screen.AppendLine("(no app on screen)");
                    return;
                }
                screen.AppendLine("[" + activity.GetType().Name + "]");
                Append(screen, activity.ContentView);
                Dialog dialog = TopDialog(activity);
                if (dialog != null)
                {
                    screen.AppendLine("[dialog]");
                    if (dialog is AlertDialog alert)
                    {
                        screen.AppendLine("title: " + alert.Title);
                        screen.AppendLine("message: " + alert.Message);
                    }
                    Append(screen, dialog.ContentView);
                    if (dialog is AlertDialog buttons)
                    {
                        screen.AppendLine("buttons:" + (buttons.PositiveText != null ? " positive " + buttons.PositiveText : "")
                            + (buttons.NegativeText != null ? " negative " + buttons.NegativeText : ""));
                    }
                }
            });
            AndroidHost.Print(screen.ToString().TrimEnd());
            return screen.ToString();
        }

        private static void Append(StringBuilder screen, View root)
        {
            foreach (View view in Views(root))
            {
                string id = IdName(view);
                string state = view.State;
                if (id != "" || state != "")
                {
                    screen.AppendLine((view.GetType().Name + " " + id + " " + state).TrimEnd().Replace("  ", " "));
                }
            }
        }
    }
}
