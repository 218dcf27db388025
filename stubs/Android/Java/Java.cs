// Android 的替身：工程用到的 Java 基础类（Java.Lang、Java.Util、Java.IO）。
using System;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence
    {
    }

    public class String : ICharSequence
    {
        private readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }
    }

    public class Thread
    {
        public static void Sleep(long millis)
        {
            System.Threading.Thread.Sleep((int)millis);
        }
    }

    public static class JavaSystem
    {
        public static void Exit(int status)
        {
            // The status is ignored and the process keeps running; the host is only marked ended.
            AndroidHost.End();
        }
    }
}

namespace Java.Util
{
    public class UUID
    {
        private readonly Guid value;

        private UUID(Guid value)
        {
            this.value = value;
        }

        public static UUID FromString(string uuid)
        {
            return new UUID(Guid.Parse(uuid));
        }

        public override bool Equals(object obj)
        {
            return obj is UUID other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public class Locale
    {
        private Locale(string language)
        {
            Language = language;
        }

        public static Locale Chinese { get; } = new Locale("zh");
        public static Locale English { get; } = new Locale("en");

        public string Language { get; }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string pathname)
        {
            AbsolutePath = System.IO.Path.GetFullPath(pathname);
        }

        public string AbsolutePath { get; }
    }
}
