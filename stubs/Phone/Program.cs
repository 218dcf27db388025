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
            string dataDir = args.SkipWhile(a => a != "--data").Skip(1).FirstOrDefault() ?? Path.Combine(Environment.CurrentDirectory, "phone-data");
            Phone phone = new Phone(Path.GetFullPath(dataDir), Console.Out);
            phone.Start();
            string line;
            while (!phone.IsEnded && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                phone.Do(line);
            }
        }
    }
}
