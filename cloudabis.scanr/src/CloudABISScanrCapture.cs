/*
 * Request and response models exchanged as JSON with the capture service. The request holds
 * device, mode, format and finger-position choices with defaults, and the response returns
 * captured data as strings next to a status object.
 */
namespace cloudabis.scanr
{
    /// <summary>
    /// Request model for CloudScanr
    /// </summary>
    public class CloudABISScanrCapture
    {
        /// <summary>
        /// A request built without setting this targets Secugen.
        /// </summary>
        public EnumDeviceName DeviceName { get; set; } = EnumDeviceName.Secugen;
        /// <summary>
        /// Enum properties without an initializer default to their first member, for example
        /// SingleCapture, TemplateOnly, ISO, WSQ and IDENTIFY.
        /// </summary>
        public EnumCaptureType CaptureType { get; set; }
        public EnumCaptureMode CaptureMode { get; set; }
        public SingleCaptureMode SingleCaptureMode { get; set; } 
        public EnumFeatureMode QuickScan { get; set; }
        public EnumTemplateFormat TemplateFormat { get; set; }
        public EnumBiometricImageFormat BioMetricImageFormat { get; set; }
        public EnumFeatureMode FaceImage { get; set; }
        public EnumFeatureMode TenPrint { get; set; }
        /// <summary>
        /// The default 180 is sent unchanged to the service; the client's own HTTP timeout is a
        /// separate five minutes.
        /// </summary>
        public double CaptureTimeOut { get; set; } = 180;
        public EnumCaptureOperationName CaptureOperationName { get; set; }
        public EnumFingerPosition LeftFingerPosition { get; set; } = EnumFingerPosition.LeftMiddle;
        public EnumFingerPosition RightFingerPosition { get; set; } = EnumFingerPosition.RightMiddle;
        public EnumDuelFingerPosition DuelFingerPosition { get; set; } = EnumDuelFingerPosition.RightIndexMiddle;
        public EnumFeatureMode IsFaceDetailsIncluded { get; set; }
        public EnumFaceImageFormat FaceImageFormat { get; set; }
        public EnumFeatureMode HasFaceSkip { get; set; }
    }

    /// <summary>
    /// Response for client request
    /// </summary>
    public class CloudABISScanrCaptureResponse
    {

        public CloudABISScanrCaptureResponse()
        {
            // Created here so error paths can fill status fields directly.
            CloudScanrStatus = new CloudABISScanrStatus();
        }
        public CloudABISScanrStatus CloudScanrStatus { get; set; }
        public string TemplateData { get; set; }
        public string BioImageData { get; set; }
        public string FaceImageData { get; set; }
        public string CaptureID { get; set; }
        public string MachineKey { get; set; }
        public string Message { get; set; }

    }
}
