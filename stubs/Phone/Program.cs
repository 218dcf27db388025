// 替身手机的程序：dotnet run --project stubs/Phone [-- --data DIR]，每行一个命令：
// screen、tap ID、type ID TEXT、check ID、pick ID N、tab N、press positive|negative、back、wait SECONDS、
// board REG VALUE、board off、board on、quit。
using System;
using System.IO;
using System.Linq;

namespace Phone
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            //更新服务的地址：本机（stubs/UpdateServer 的默认端口）
            if (Environment.GetEnvironmentVariable("APP_HTTPURL") == null)
            {
                Environment.SetEnvironmentVariable("APP_HTTPURL", "http://127.0.0.1:19999/WCFService/MonitoringAndroidServices/");
            }
            string dataDir = args.SkipWhile(a => a != "--data").Skip(1).FirstOrDefault() ?? Path.Combine(Environment.CurrentDirectory, "phone-data");
            //应用自己的 Console 输出相当于 logcat，写到数据目录的 logcat.txt，屏幕只打印手机的内容
            Directory.CreateDirectory(dataDir);
            TextWriter screen = Console.Out;
            StreamWriter logcat = new StreamWriter(Path.Combine(dataDir, "logcat.txt"), true) { AutoFlush = true };
            Console.SetOut(TextWriter.Synchronized(logcat));
            Phone phone = new Phone(Path.GetFullPath(dataDir), screen);
            phone.Start();
            string line;
            while (!phone.IsEnded && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                phone.Do(line);
            }
        }
    }
}
