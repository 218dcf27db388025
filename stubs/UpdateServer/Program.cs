// 替身服务：应用更新的 Web 服务（WCF MonitoringAndroidServices），在 127.0.0.1 上。
// 答 Android_SeriaPort.Model.CallNetwork 的两个调用：GET …/GetVersion 回版本和 apk 长度（AndroidInfo），
// POST …/GetApk 回 apk 的一段（AndroidApkInfo）。启动：dotnet run --project stubs/UpdateServer -- --apk FILE --version X [--port P]
using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace UpdateServer
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            string apk = null;
            string version = null;
            int port = 19999;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--apk": apk = args[i + 1]; break;
                    case "--version": version = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (apk == null || version == null)
            {
                Console.Error.WriteLine("usage: UpdateServer --apk FILE --version X [--port P]");
                return 2;
            }
            byte[] file = File.ReadAllBytes(apk);

            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            WebApplication app = builder.Build();
            app.Urls.Add("http://127.0.0.1:" + port + "/");
            app.Run(async context =>
            {
                HttpRequest request = context.Request;
                string path = request.Path.Value ?? "";
                if (HttpMethods.IsGet(request.Method) && path.EndsWith("/GetVersion"))
                {
                    Console.WriteLine($"{request.Method} {path}");
                    await Reply(context, new { Version = version, Lenght = (long)file.Length });
                    return;
                }
                if (HttpMethods.IsPost(request.Method) && path.EndsWith("/GetApk"))
                {
                    long start, end;
                    try
                    {
                        using JsonDocument body = await JsonDocument.ParseAsync(request.Body);
                        JsonElement data = body.RootElement.GetProperty("Data");
                        start = data.GetProperty("FileStartIndex").GetInt64();
                        end = Math.Min(data.GetProperty("FileEndIndex").GetInt64(), file.Length);
                        if (start < 0 || start > end)
                        {
                            throw new FormatException("bad range");
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine($"{request.Method} {path} 400 {e.Message}");
                        context.Response.StatusCode = StatusCodes.Status400BadRequest;
                        return;
                    }
                    Console.WriteLine($"{request.Method} {path} [{start}, {end})");
                    string base64 = Convert.ToBase64String(file, (int)start, (int)(end - start));
                    await Reply(context, new { FileStartIndex = start, FileEndIndex = end, FileDataBase64 = base64 });
                    return;
                }
                Console.WriteLine($"{request.Method} {path} 404");
                context.Response.StatusCode = StatusCodes.Status404NotFound;
            });
            await app.StartAsync();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            await app.WaitForShutdownAsync();
            return 0;
        }

        // 用应用 Newtonsoft 的原名（大驼峰、"Lenght"）
        private static Task Reply(HttpContext context, object value)
        {
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(JsonSerializer.Serialize(value));
        }
    }
}
