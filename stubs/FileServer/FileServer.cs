// Stand-in for the file server of photos and receipts and the public side of the file storage: serves the files of a folder over HTTP on 127.0.0.1.
// Usage: FileServer <port> <folder>. GET /a/b.jpg answers the file <folder>/a/b.jpg, or 404.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace FileServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: FileServer <port> <folder>");
                Environment.Exit(2);
            }
            Console.WriteLine("file server stand-in listening on 127.0.0.1:" + args[0] + ", serving " + Path.GetFullPath(args[1]));
            Servir(int.Parse(args[0]), args[1]).Join();
        }

        /// <summary>Serves the folder on the port from a background thread, which it returns.</summary>
        public static Thread Servir(int puerto, string carpeta)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            string raiz = Path.GetFullPath(carpeta);
            var hilo = new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    string ruta = Path.GetFullPath(Path.Combine(raiz, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
                    if (ruta.StartsWith(raiz) && File.Exists(ruta))
                    {
                        byte[] datos = File.ReadAllBytes(ruta);
                        context.Response.ContentLength64 = datos.Length;
                        context.Response.OutputStream.Write(datos, 0, datos.Length);
                    }
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }) { IsBackground = true };
            hilo.Start();
            return hilo;
        }
    }
}
