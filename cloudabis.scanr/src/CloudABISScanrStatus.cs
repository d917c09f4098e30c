/*
 * Status block returned alone by GetClientInfo and nested in every capture response. The
 * constructor sets Success to false and the strings to empty, so status fields start non-null.
 */
namespace cloudabis.scanr
{
    public  class CloudABISScanrStatus
    {
        public CloudABISScanrStatus()
        {
            CloudScanrAPIVersion = string.Empty;
            Success = false ;
            Message = string.Empty;
            ResponseCode = string.Empty;
            NumOfItemCount = 0;
        }
        public string CloudScanrAPIVersion { get; set; }
        /// <summary>
        /// Success, Message and ResponseCode are public fields rather than properties; Newtonsoft
        /// still serializes and fills them.
        /// </summary>
        public bool Success;
        public string Message;
        public string ResponseCode;
        public int NumOfItemCount { get; set; }
        public double ElapsedTimeInSeconds { get; set; }
    }
}
