// Stand-in for the mail server that the screens send through (003's requisitions): an SMTP sink on 127.0.0.1 that
// accepts every message and keeps its text, and writes each one as a .eml file into a folder when it is given one.
// Usage: SmtpSink [port (2525)] [folder (the temp folder's "correo")]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public class SmtpSink : IDisposable
    {
        readonly TcpListener escucha;
        readonly string carpeta;
        /// <summary>The messages received, each as the text that the client sent after DATA.</summary>
        public readonly List<string> Mensajes = new List<string>();

        public SmtpSink(int puerto, string carpeta = null)
        {
            this.carpeta = carpeta;
            if (carpeta != null)
                Directory.CreateDirectory(carpeta);
            escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        void Atender()
        {
            try
            {
                while (true)
                    using (TcpClient cliente = escucha.AcceptTcpClient())
                    using (var lector = new StreamReader(cliente.GetStream()))
                    using (var escritor = new StreamWriter(cliente.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        escritor.WriteLine("220 SmtpSink");
                        string linea;
                        while ((linea = lector.ReadLine()) != null && !linea.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                        {
                            // Every command other than DATA and QUIT gets "250 OK", with no check
                            // of its order or arguments, so DATA is taken even without MAIL FROM
                            // or RCPT TO; an SMTP server as RFC 5321 describes it answers 500 to
                            // an unknown command and 503 to one sent out of sequence.
                            if (!linea.StartsWith("DATA", StringComparison.OrdinalIgnoreCase)) { escritor.WriteLine("250 OK"); continue; }
                            escritor.WriteLine("354 Send the message, end with a line holding a dot");
                            var mensaje = new StringBuilder();
                            while ((linea = lector.ReadLine()) != null && linea != ".")
                                mensaje.AppendLine(linea.StartsWith("..") ? linea.Substring(1) : linea);
                            Guardar(mensaje.ToString());
                            escritor.WriteLine("250 OK");
                        }
                        escritor.WriteLine("221 Bye");
                    }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Guardar(string mensaje)
        {
            lock (Mensajes)
            {
                Mensajes.Add(mensaje);
                if (carpeta != null)
                    File.WriteAllText(Path.Combine(carpeta, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Mensajes.Count + ".eml"), mensaje);
            }
        }

        public void Dispose()
        {
            escucha.Stop();
        }

        public static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string carpeta = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "correo");
            using (new SmtpSink(puerto, carpeta))
            {
                Console.WriteLine("SMTP sink on 127.0.0.1:" + puerto + ", messages written to " + carpeta);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
