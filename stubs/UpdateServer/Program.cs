// Stand-in for MiriRen's update server and web site (the real one is not rebuilt): serves the
// files of wwwroot/ (version.xml = latest version, MiriRen.zip = its update package, index.html)
// over HTTP on this machine, by default at http://127.0.0.1:8765/, the default Urls.ServerRoot.
// Usage: mono UpdateServer.exe [prefix]. The add-in can also read wwwroot/ through a file:// ServerRoot.
using System;
using System.IO;
using System.Net;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Serving {0} at {1}", root, prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                string file = Path.Combine(root, name.Length == 0 ? "index.html" : name);
                if (File.Exists(file))
                {
                    byte[] data = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
