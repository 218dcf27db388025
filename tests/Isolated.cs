/*
 * Run loads the test assembly again in a private load context, finds the same lambda there by its
 * metadata token and invokes it. WaitUntil polls a condition every 20 ms until a deadline.
 * Parallel runs are off because process-wide state, such as environment variables, is shared by
 * all load contexts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Android_SeriaPort.Tests
{
    /// <summary>
    /// 在单独的程序集加载上下文中运行一个测试：应用、替身和测试程序集各加载一份新的，
    /// 静态状态（连接、配置、活动栈…）不会从别的测试带过来，就像每次重新打开应用。
    /// 测试体是不捕获局部变量的 lambda。
    /// </summary>
    public static class Isolated
    {
        private static readonly string[] Reloaded = { "Android", "Android_Common", "Android_Bluetooth", "Android_SeriaPort", "Phone", "Android_SeriaPort.Tests" };

        public static void Run(Action test)
        {
            Assembly tests = new Context().LoadFromAssemblyName(typeof(Isolated).Assembly.GetName());
            // The token matches because the same assembly file is loaded again, so it names the
            // lambda's copy in the new context.
            MethodInfo method = (MethodInfo)tests.ManifestModule.ResolveMethod(test.Method.MetadataToken);
            // No constructor runs, so the target brings no fields into the isolated copy.
            object target = method.IsStatic ? null : RuntimeHelpers.GetUninitializedObject(method.DeclaringType);
            try
            {
                method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the test's own failure with its stack trace instead of the reflection
                // wrapper.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// 等到条件成立，超时则测试失败
        /// </summary>
        public static void WaitUntil(Func<bool> condition, double seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                System.Threading.Thread.Sleep(20);
            }
        }

        private class Context : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                // Returning null leaves every other assembly to the default context, so xUnit and
                // the framework stay shared.
                return Array.IndexOf(Reloaded, name.Name) >= 0 && File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }
    }
}
