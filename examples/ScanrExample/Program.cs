// Example: plays the part of the program that uses 001 cloudabis.scanr: asks the capture service for
// its client information and for a fingerprint capture, and prints what comes back.
using System;
using System.Configuration;
using cloudabis.scanr;

static class Program
{
    static void Main()
    {
        var api = new CloudABISScanrAPI(ConfigurationManager.AppSettings["ScanrUrl"]);
        var info = api.GetClientInfo();
        Console.WriteLine($"ClientInfo: Success={info.Success} Code={info.ResponseCode} Message={info.Message} Version={info.CloudScanrAPIVersion}");
        var capture = api.FingerPrintCapture(new CloudABISScanrCapture { CaptureOperationName = EnumCaptureOperationName.ENROLL, CaptureMode = EnumCaptureMode.TemplateWithImage });
        var s = capture.CloudScanrStatus;
        Console.WriteLine($"FPCapture: Success={s.Success} Code={s.ResponseCode} Message={s.Message}");
        Console.WriteLine($"  CaptureID={capture.CaptureID} Template={capture.TemplateData}");
    }
}
