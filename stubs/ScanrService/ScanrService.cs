// Stand-in for the biometric capture service (a device's local HTTP service) that 001 cloudabis.scanr calls.
// There is no reader here: a capture answers with a template computed from what the request names
// (device, operation, fingers) and a new capture id. Usage: ScanrService [http://127.0.0.1:15896/]
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ScanrService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:15896/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            listener.Start();
            Console.WriteLine("capture service stand-in listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try { Answer(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            JObject answer;
            if (context.Request.HttpMethod == "GET" && path.EndsWith("/api/CloudScanr/ClientInfo"))
                answer = Status(true, "CS064", "Client running on " + Environment.MachineName);
            else if (context.Request.HttpMethod == "POST" && path.Contains("/api/CloudScanr/") && path.EndsWith("Capture"))
                answer = Capture(path.Substring(path.LastIndexOf('/') + 1), JObject.Parse(body == "" ? "{}" : body));
            else
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            var bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static JObject Status(bool success, string code, string message)
        {
            return new JObject { ["CloudScanrAPIVersion"] = "stand-in", ["Success"] = success, ["Message"] = message, ["ResponseCode"] = code, ["NumOfItemCount"] = success ? 1 : 0, ["ElapsedTimeInSeconds"] = 0 };
        }

        // Device 0 is "None": no device to capture with. Capture mode 0 is template only, 2 image only.
        static JObject Capture(string kind, JObject request)
        {
            int device = (int?)request["DeviceName"] ?? 0;
            if (device == 0)
                return new JObject { ["CloudScanrStatus"] = Status(false, "CS0159", "No device named for " + kind) };
            int mode = (int?)request["CaptureMode"] ?? 0;
            string captureId = Guid.NewGuid().ToString();
            string what = kind + "|" + device + "|" + request["CaptureOperationName"] + "|" + request["LeftFingerPosition"] + "|" + request["RightFingerPosition"] + "|" + captureId;
            byte[] template;
            using (var sha = SHA256.Create()) template = sha.ComputeHash(Encoding.UTF8.GetBytes(what));
            return new JObject
            {
                ["CloudScanrStatus"] = Status(true, "CS064", "Biometric Capture Success"),
                ["TemplateData"] = mode == 2 ? "" : Convert.ToBase64String(template),
                ["BioImageData"] = mode == 0 ? "" : Convert.ToBase64String(Encoding.UTF8.GetBytes(what)),
                ["CaptureID"] = captureId,
                ["MachineKey"] = Environment.MachineName,
                ["Message"] = kind + " for device " + device
            };
        }
    }
}
