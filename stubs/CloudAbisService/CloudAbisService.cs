// Stand-in for the cloud biometric matching service that cloudabis.sdk calls: it issues tokens for its app key and secret and keeps registrations.
// Usage: CloudAbisService <port> <appKey> <secretKey>. Routes (POST, on http://127.0.0.1:<port>/):
//   token                  form client_id, client_secret -> {"access_token", "token_type", "expires_in"} or 401 {"error"}
//   api/biometric/register JSON {CustomerKey, EngineName, RegistrationID, Format}, bearer token -> {"OperationResult": "SUCCESS" | "ID_ALREADY_EXIST"}
//   api/biometric/remove   JSON {CustomerKey, EngineName, RegistrationID, Format}, bearer token -> {"OperationResult": "DS" | "ID_NOT_EXIST"}
// A missing, unknown or expired token gets 401 {"OperationResult": "INVALID_TOKEN"}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudAbisService
{
    public static class Program
    {
        static string appKey, secretKey;
        static readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        // Registrations of each customer key: registration id -> engine name.
        static readonly Dictionary<string, Dictionary<string, string>> registrations = new Dictionary<string, Dictionary<string, string>>();

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: CloudAbisService <port> <appKey> <secretKey>");
                Environment.Exit(2);
            }
            appKey = args[1];
            secretKey = args[2];
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("matching service stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                var context = listener.GetContext();
                try { Answer(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); Reply(context, 400, new JObject { ["error"] = ex.Message }); }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            if (context.Request.HttpMethod != "POST") { Reply(context, 405, new JObject { ["error"] = "POST only" }); return; }
            if (path == "token") { Token(context, HttpUtility.ParseQueryString(body)); return; }
            if (path != "api/biometric/register" && path != "api/biometric/remove") { Reply(context, 404, new JObject { ["error"] = "no route " + path }); return; }

            string auth = context.Request.Headers["Authorization"] ?? "";
            string token = auth.StartsWith("Bearer ") ? auth.Substring(7) : "";
            if (!tokens.TryGetValue(token, out DateTime expires) || expires < DateTime.UtcNow)
            {
                Reply(context, 401, new JObject { ["OperationResult"] = "INVALID_TOKEN" });
                return;
            }
            var request = JObject.Parse(body);
            string customer = (string)request["CustomerKey"] ?? "";
            string id = (string)request["RegistrationID"] ?? "";
            if (!registrations.TryGetValue(customer, out var ids)) registrations[customer] = ids = new Dictionary<string, string>();
            string result;
            // Only CustomerKey, RegistrationID and EngineName are read here; the biometric data
            // sent with the request is never looked at, so registering does no matching against
            // stored templates, unlike the real matching service, which compares the biometric
            // data it is sent.
            if (path.EndsWith("register"))
            {
                result = ids.ContainsKey(id) ? "ID_ALREADY_EXIST" : "SUCCESS";
                if (!ids.ContainsKey(id)) ids[id] = (string)request["EngineName"];
            }
            else
                result = ids.Remove(id) ? "DS" : "ID_NOT_EXIST";
            Console.WriteLine(path + " " + customer + "/" + id + " -> " + result);
            Reply(context, 200, new JObject { ["OperationResult"] = result });
        }

        static void Token(HttpListenerContext context, System.Collections.Specialized.NameValueCollection form)
        {
            if (form["client_id"] != appKey || form["client_secret"] != secretKey)
            {
                Reply(context, 401, new JObject { ["error"] = "invalid_client", ["error_description"] = "unknown app key or secret" });
                return;
            }
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()) + Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            tokens[token] = DateTime.UtcNow.AddHours(1);
            Reply(context, 200, new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 3600 });
        }

        static void Reply(HttpListenerContext context, int status, JObject answer)
        {
            var bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
