/*
 * Relative request paths, joined to the base URL, plus exception-message fragments that the
 * capture request matches to detect an unreachable service.
 */
namespace cloudabis.scanr
{
    public class CloudABISScanrConstant
    {
        public const string CLOUDSCANR_FP_API_PATH = "api/CloudScanr/FPCapture";
        public const string CLOUDSCANR_FV_API_PATH = "api/CloudScanr/FVCapture";
        public const string CLOUDSCANR_IRIS_API_PATH = "api/CloudScanr/IrisCapture";
        public const string CLOUDSCANR_FACE_API_PATH = "api/CloudScanr/FaceCapture";
        public const string CLOUDSCANR_CLIENT_INFO_API_PATH = "api/CloudScanr/ClientInfo";
        public const string CLOUDSCANR_ACTIVITIES_API_PATH = "api/CloudScanrActivity/Activities";
        /// <summary>
        /// Checked with Contains against Exception.Message, so the English wording must match
        /// exactly.
        /// </summary>
        public const string NO_CONNECTION_REFUSED = "No connection could be made because the target machine actively refused it";
        public const string ERROR_OCCURED_SENDING_REQUEST = "An error occurred while sending the request.";
    }
}
