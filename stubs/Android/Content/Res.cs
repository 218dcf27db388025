// Android 的替身：应用的资源。资源 id 和名字的对应来自应用的 Resource 类，字符串和布局读应用输出目录中的
// Resources/ 下的 XML，字符串按 Configuration.Locale 取 values-en/ 或 values/（中文，默认）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;
using Android.Util;
using Java.Util;

namespace Android.Content.Res
{
    public class Configuration
    {
        public Locale Locale { get; set; }
    }

    public class Resources
    {
        internal static readonly Resources System = new Resources();

        private readonly Dictionary<string, Dictionary<string, string>> strings = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, Dictionary<int, string>> names;

        public Configuration Configuration { get; } = new Configuration() { Locale = Locale.Chinese };

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public void UpdateConfiguration(Configuration config, DisplayMetrics dm)
        {
            // Only the locale is copied and the display metrics argument is ignored, unlike
            // Android, which applies the whole configuration.
            Configuration.Locale = config.Locale;
        }

        public string GetString(int id)
        {
            string name = GetName("String", id);
            string text = null;
            // Only English selects a qualified folder. Any other language, or an English name
            // missing from values-en, falls back to values/.
            if (Configuration.Locale.Language == "en")
            {
                Strings("values-en").TryGetValue(name, out text);
            }
            // A name absent from values/ throws KeyNotFoundException, and an id with no name
            // throws ArgumentNullException, where Android throws Resources.NotFoundException.
            return text ?? Strings("values")[name];
        }

        internal string GetString(string name)
        {
            return GetString(GetId("String", name));
        }

        private Dictionary<string, string> Strings(string folder)
        {
            lock (strings)
            {
                if (!strings.TryGetValue(folder, out Dictionary<string, string> table))
                {
                    string path = Path.Combine(AndroidHost.AppDir, "Resources", folder, "strings.xml");
                    table = !File.Exists(path) ? new Dictionary<string, string>() : XElement.Load(path).Elements("string")
                        .ToDictionary(e => e.Attribute("name").Value, e => Unescape(e.Value));
                    strings[folder] = table;
                }
                return table;
            }
        }

        private static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
            {
                text = text.Substring(1, text.Length - 2);
            }
            return text.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        /// <summary>
        /// 应用 Resource 类中的 id 和名字：类名（Layout、String、Id…）→ id → 名字
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> Names
        {
            get
            {
                if (names == null)
                {
                    Type resource = AndroidHost.AppAssembly.GetTypes().First(t => t.Name == "Resource" && !t.IsNested);
                    names = resource.GetNestedTypes().ToDictionary(t => t.Name, t => t.GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Where(f => f.IsLiteral).GroupBy(f => (int)f.GetRawConstantValue()).ToDictionary(g => g.Key, g => g.First().Name));
                }
                return names;
            }
        }

        internal string GetName(string type, int id)
        {
            return Names.TryGetValue(type, out Dictionary<int, string> table) && table.TryGetValue(id, out string name) ? name : null;
        }

        internal int GetId(string type, string name)
        {
            return Names[type].First(p => p.Value == name).Key;
        }

        /// <summary>
        /// 图片资源的名字：@drawable/x 或 @mipmap/x
        /// </summary>
        internal string GetImageName(int id)
        {
            string name = GetName("Drawable", id);
            return name != null ? "@drawable/" + name : "@mipmap/" + GetName("Mipmap", id);
        }

        internal string GetLayoutPath(int id)
        {
            return Path.Combine(AndroidHost.AppDir, "Resources", "layout", GetName("Layout", id) + ".xml");
        }

        /// <summary>
        /// 布局中的 @string/x 或文字
        /// </summary>
        internal string ResolveText(string value)
        {
            return value != null && value.StartsWith("@string/") ? GetString(value.Substring(8)) : value;
        }
    }

    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(AndroidHost.AppDir, "Assets", fileName));
        }
    }
}
