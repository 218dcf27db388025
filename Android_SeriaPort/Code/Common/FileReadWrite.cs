/*
 * Saves and loads a single text value in Temperature.db under the app's personal folder. Each
 * write replaces the whole file; a read returns the file's entire text, or an empty string when
 * the file does not exist yet.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Android_SeriaPort.Code.Common
{
    // 使用流的形式读取
    //使用文件保存配置
    public class FileReadWrite
    {
        public async Task WriteCountAsync(string content)
        {
            var folder = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.Personal);
            var FlieName = Path.Combine(folder, "Temperature.db");
            //覆盖写入
            using (StreamWriter writer = File.CreateText(FlieName))
            {
                // WriteLineAsync adds a line terminator, so ReadCountAsync returns the stored
                // content followed by a newline.
                await writer.WriteLineAsync(content);
            }
        }
        public string ReadCountAsync()
        {
            var folder = System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.Personal);
            var FlieName = Path.Combine(folder, "Temperature.db");
            if (FlieName == null || !File.Exists(FlieName))
            {
                return "";
            }
            string str;
            using (StreamReader sr = new StreamReader(FlieName, true))
            {
                str = sr.ReadToEnd();
            }
            return str;
        }
    }
}
