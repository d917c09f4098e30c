/*
 * String code and message pairs used in status results; each code constant has a matching _MESSAGE
 * constant holding text for display. The client code itself sets only CS045 and INTERNAL_ERROR.
 * Any other ResponseCode value comes either from a deserialized service body or, for non-OK,
 * non-404 HTTP replies, from the HTTP status name, which matches none of these constants.
 * Numbering is not contiguous: there is no CS055 and nothing between CS066 and CS076. Later codes
 * use four digits, such as CS0156. Compare codes as whole strings rather than parsing them as
 * numbers.
 */
namespace cloudabis.scanr
{
    public class CloudABISScanrResponseCode
    {
        /// <summary>
        /// CS041 to CS054 cover general errors, transaction checks, usage updates and activity
        /// upload or storage results.
        /// </summary>
        public const string CS041 = "CS041";
        public const string CS041_MESSAGE = "Unexpected system error";
        public const string CS042 = "CS042";
        public const string CS042_MESSAGE = "InValid TransactionID";
        public const string CS043 = "CS043";
        public const string CS043_MESSAGE = "System usage add/reset/update success";
        public const string CS044 = "CS044";
        public const string CS044_MESSAGE = "System usage add/reset/update failed";
        /// <summary>
        /// Set by the client on an HTTP 404 or a refused connection; its message is what callers
        /// see when the local service is not running or not installed.
        /// </summary>
        public const string CS045 = "CS045";
        public const string CS045_MESSAGE = "Scanr may not started or may not installed yet. Please check or you can download from https://downloads.example/3.2.1/ScanR_v3.2.1_x64.exe";
        public const string CS046 = "CS046";
        public const string CS046_MESSAGE = "Capture ID shouldn't empty or null";
        public const string CS047 = "CS047";
        public const string CS047_MESSAGE = "Picture Data shouldn't empty or null";
        public const string CS048 = "CS048";
        public const string CS048_MESSAGE = "Template Data shouldn't empty or null";
        public const string CS049 = "CS049";
        public const string CS049_MESSAGE = "Activity upload success";
        public const string CS050 = "CS050";
        public const string CS050_MESSAGE = "Failed Activity upload";
        public const string CS051 = "CS051";
        public const string CS051_MESSAGE = "Activity data not uploaded yet or not found or activity not completed within given time duration";
        public const string CS052 = "CS052";
        public const string CS052_MESSAGE = "Activity data extraction error";
        public const string CS053 = "CS053";
        public const string CS053_MESSAGE = "Local activity storage is empty";
        public const string CS054 = "CS054";
        public const string CS054_MESSAGE = "Access Point is locked because of activity failed to up to date";
        /// <summary>
        /// CS056 to CS066 describe capture outcomes, such as an empty template, cancellation,
        /// timeout (CS061), a missing face image, and success (CS064) or failure (CS065).
        /// </summary>
        public const string CS056 = "CS056";
        public const string CS056_MESSAGE = "EmptyTemplate";
        public const string CS057 = "CS057";
        public const string CS057_MESSAGE = "Cancel Capture";
        public const string CS058 = "CS058";
        public const string CS058_MESSAGE = "EmptySession/Transaction";
        public const string CS059 = "CS059";
        public const string CS059_MESSAGE = "Biometric capture program not found";
        public const string CS060 = "CS060";
        public const string CS060_MESSAGE = "Unexpected error occured, during data send from CloudScanr client app";
        public const string CS061 = "CS061";
        public const string CS061_MESSAGE = "Capture process timed out";
        public const string CS062 = "CS062";
        public const string CS062_MESSAGE = "Interactive server message parse Error";
        public const string CS063 = "CS063";
        public const string CS063_MESSAGE = "Face image not found or empty";
        public const string CS064 = "CS064";
        public const string CS064_MESSAGE = "Biometric Capture Success";
        public const string CS065 = "CS065";
        public const string CS065_MESSAGE = "Biometric Capture Failed";
        public const string CS066 = "CS066";
        public const string CS066_MESSAGE = "Invalid Engine Name";

        /// <summary>
        /// CS076 to CS079 report license or permission refusals for picture and image capture.
        /// </summary>
        public const string CS076 = "CS076";
        public const string CS076_MESSAGE = "Picture capture license not available";

        public const string CS077 = "CS077";
        public const string CS077_MESSAGE = "Only picture capture not permited by Capture api";
        
        public const string CS078 = "CS078";
        public const string CS078_MESSAGE = "BioMetricWith: Default value not permited.";

        public const string CS079 = "CS079";
        public const string CS079_MESSAGE = "Image license not available";

        /// <summary>
        /// CS0156 to CS0163 report device, driver and camera setup results and faults.
        /// </summary>
        public const string CS0156 = "CS0156";
        public const string CS0156_MESSAGE = "Device, Driver, Capture Tool Add/Update/Upload/Download Success";

        public const string CS0157 = "CS0157";
        public const string CS0157_MESSAGE = "Device, Driver, Capture Tool Add/Update/Upload/Download Failed";

        public const string CS0158 = "CS0158";
        public const string CS0158_MESSAGE = "Device/Driver/Capture Tool Not Found";

        public const string CS0159 = "CS0159";
        public const string CS0159_MESSAGE = "No more device configured yet. Please configure at least one device";

        public const string CS0161 = "CS0161";
        public const string CS0161_MESSAGE = "Camera doesn't respond"; 

        public const string CS0162 = "CS0162";
        public const string CS0162_MESSAGE = "Face capture process initialization failed"; 

        public const string CS0163 = "CS0163";
        public const string CS0163_MESSAGE = "Camera doesn't configured";

        
        /// <summary>
        /// Has no paired message constant; the client puts the caught exception's message next to
        /// it.
        /// </summary>
        public const string INTERNAL_ERROR = "INTERNAL_ERROR";
    }
}
