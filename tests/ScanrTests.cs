/*
 * Tests the capture client's HTTP handling against local HttpListener endpoints. FreePort asks the
 * OS for an unused loopback port. Serve starts a listener on that port which answers one request
 * on a background task with the status and body the test supplies, optionally reporting path and
 * body first, and then stops. Each test points a CloudABISScanrAPI at that base URL and checks
 * that success bodies, 404, 500 and a port with nothing listening all come back as response
 * objects.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using cloudabis.scanr;
using Newtonsoft.Json.Linq;
using Xunit;

// 001: the capture client against a listener on 127.0.0.1 that answers as the capture service does.
public class ScanrTests
{
    static int FreePort()
    {
        // Port 0 lets the OS pick a free port; the listener is stopped at once so Serve can bind
        // the same number.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Serves one request with the status and body that answer(path, body) gives, and returns the base URL.
    static string Serve(Func<string, string, (int, string)> answer, Action<string, string> seen = null)
    {
        // No trailing slash here; HttpListener prefixes must end with "/", so one is added for the
        // prefix only.
        string url = $"http://127.0.0.1:{FreePort()}";
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        Task.Run(() =>
        {
            // Blocks until the first request; only that one is answered, since the listener stops
            // afterwards.
            var ctx = listener.GetContext();
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
            // seen runs before answer, so a test can capture the request even if the answer
            // ignores it.
            seen?.Invoke(ctx.Request.Url.AbsolutePath, body);
            var (status, text) = answer(ctx.Request.Url.AbsolutePath, body);
            ctx.Response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
            listener.Stop();
        });
        return url;
    }

    [Fact]
    public void ClientInfoIsReadFromTheService()
    {
        string url = Serve((p, b) => (200, "{\"CloudScanrAPIVersion\":\"3.2\",\"Success\":true,\"Message\":\"ok\",\"ResponseCode\":\"CS064\"}"));
        var status = new CloudABISScanrAPI(url).GetClientInfo();
        Assert.True(status.Success);
        Assert.Equal("3.2", status.CloudScanrAPIVersion);
        Assert.Equal("CS064", status.ResponseCode);
    }

    [Fact]
    public void FingerprintCaptureSendsTheRequestAndReadsTheTemplate()
    {
        string path = null; JObject sent = null;
        string url = Serve((p, b) => (200, "{\"CloudScanrStatus\":{\"Success\":true,\"ResponseCode\":\"CS064\"},\"TemplateData\":\"T1\",\"CaptureID\":\"c1\"}"),
                           (p, b) => { path = p; sent = JObject.Parse(b); });
        // The base URL is given with a trailing slash, and the path must still come out without a
        // double slash.
        var response = new CloudABISScanrAPI(url + "/").FingerPrintCapture(new CloudABISScanrCapture { CaptureOperationName = EnumCaptureOperationName.ENROLL });
        Assert.Equal("/api/CloudScanr/FPCapture", path);
        Assert.Equal((int)EnumCaptureOperationName.ENROLL, (int)sent["CaptureOperationName"]);
        // DeviceName was never set, yet the request must carry Secugen.
        Assert.Equal((int)EnumDeviceName.Secugen, (int)sent["DeviceName"]);
        Assert.True(response.CloudScanrStatus.Success);
        Assert.Equal("T1", response.TemplateData);
        Assert.Equal("c1", response.CaptureID);
    }

    [Fact]
    public void NotFoundMeansTheServiceIsNotStarted()
    {
        // A 404 must become Success false with code CS045, for client info and for captures alike.
        var info = new CloudABISScanrAPI(Serve((p, b) => (404, ""))).GetClientInfo();
        Assert.False(info.Success);
        Assert.Equal(CloudABISScanrResponseCode.CS045, info.ResponseCode);
        var capture = new CloudABISScanrAPI(Serve((p, b) => (404, ""))).FaceCapture(new CloudABISScanrCapture());
        Assert.False(capture.CloudScanrStatus.Success);
        Assert.Equal(CloudABISScanrResponseCode.CS045, capture.CloudScanrStatus.ResponseCode);
    }

    [Fact]
    public void OtherStatusesAndAnAbsentServiceAreFailures()
    {
        var info = new CloudABISScanrAPI(Serve((p, b) => (500, ""))).GetClientInfo();
        Assert.False(info.Success);
        // Other statuses report the HttpStatusCode name, here "InternalServerError", as the
        // response code.
        Assert.Equal("InternalServerError", info.ResponseCode);
        // A fresh port with nothing listening: the failed connection must come back as a non-empty
        // message, not an exception.
        var absent = new CloudABISScanrAPI($"http://127.0.0.1:{FreePort()}").IrisCapture(new CloudABISScanrCapture());
        Assert.False(absent.CloudScanrStatus.Success);
        Assert.NotEqual("", absent.CloudScanrStatus.Message);
    }
}
