/*
 * Wraps a local HTTP service in blocking calls. Each public capture method posts the capture
 * request as JSON to its own relative path under the base URL, and GetClientInfo sends a GET. Each
 * call then waits for the async helper on a thread-pool task. The constructor makes sure the base
 * URL ends with a slash, so that relative paths are appended to it. The helpers turn non-OK
 * responses and caught exceptions into a status with Success false rather than throwing, so
 * callers must check the returned status. Every request creates and disposes its own HttpClient
 * with a five-minute timeout.
 */
using System;
using System.Net.Http;
using cloudabis.scanr;

namespace cloudabis.scanr
{
    public class CloudABISScanrAPI
    {
        /// <summary>
        /// Base address used by the parameterless constructor; it already ends with a slash, as
        /// both helpers require.
        /// </summary>
        private string _apiURL = "http://localhost:15896/";

        public CloudABISScanrAPI(string apiUrl)
        {
            // Null or empty input is rejected before any slash handling.
            if (string.IsNullOrEmpty(apiUrl)) throw new Exception("API Url null or empty is not allowed.");
            var len = apiUrl.Length;
            // LastIndexOf returns -1 when there is no slash, so i + 1 is 0 and a slash is appended
            // for any non-empty string without one.
            var i = apiUrl.LastIndexOf("/");
            if (len != i + 1)
            {
                _apiURL = $"{apiUrl}/";
            }
            else
            {
                _apiURL = apiUrl;
            }
        }
        /// <summary>
        /// Leaves the default local address in place.
        /// </summary>
        public CloudABISScanrAPI() { }

        /// <summary>
        /// This method return the client app information.
        /// </summary>
        public CloudABISScanrStatus GetClientInfo()
        {
            // Task.Run moves the async call onto a thread-pool thread, and .Result blocks the
            // caller until it finishes, so the await inside does not need the caller's
            // synchronization context.
            return System.Threading.Tasks.Task.Run(() => {
                return GetClientInfoAsync(CloudABISScanrConstant.CLOUDSCANR_CLIENT_INFO_API_PATH);
            }).Result;
        }

        /// <summary>
        /// This method will return client app information
        /// </summary>
        private async System.Threading.Tasks.Task<CloudABISScanrStatus> GetClientInfoAsync(string requestPath)
        {

            // Returned on every non-OK path; its constructor has already set empty strings and
            // Success false.
            CloudABISScanrStatus cloudScanrStatus = new CloudABISScanrStatus();
            System.Net.Http.HttpResponseMessage response = null;
            
            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    // Plain string concatenation, which relies on the base URL ending with a
                    // slash.
                    var uriBuilder = new UriBuilder(_apiURL + requestPath);
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    // A request running past five minutes throws, and the catch below reports it
                    // as INTERNAL_ERROR.
                    client.Timeout = new TimeSpan(0, 5, 0);
                    response = await client.GetAsync(uriBuilder.Uri);
                    if (response.StatusCode.Equals(System.Net.HttpStatusCode.OK))
                    {
                        // The body is read synchronously inside the async method and returned
                        // exactly as the service sent it.
                        var client_status = Newtonsoft.Json.JsonConvert.DeserializeObject<CloudABISScanrStatus>(response.Content.ReadAsStringAsync().Result);
                        return client_status;
                    }
                    else if (response.StatusCode.Equals(System.Net.HttpStatusCode.NotFound))
                    {
                        cloudScanrStatus.Success = false;
                        cloudScanrStatus.Message = CloudABISScanrResponseCode.CS045_MESSAGE;
                        cloudScanrStatus.ResponseCode = CloudABISScanrResponseCode.CS045;
                        return cloudScanrStatus;

                    }
                    else
                    {
                        cloudScanrStatus.Success = false;
                        // Message holds the request description (method, URI, headers), and
                        // ResponseCode holds the status name, such as "InternalServerError" for
                        // 500.
                        cloudScanrStatus.Message = response.RequestMessage.ToString();
                        cloudScanrStatus.ResponseCode = response.StatusCode.ToString();
                        return cloudScanrStatus;
                    }

                }

            }
            catch (Exception ex)
            {
                // Unlike the capture helper, this catch never maps a refused connection to CS045;
                // every exception becomes INTERNAL_ERROR with the exception's message.
                cloudScanrStatus.Success = false;
                cloudScanrStatus.Message = ex.Message;
                cloudScanrStatus.ResponseCode = CloudABISScanrResponseCode.INTERNAL_ERROR;
                return cloudScanrStatus;
            }
        }

        /// <summary>
        /// Finger print capture method
        /// </summary>
        public CloudABISScanrCaptureResponse FingerPrintCapture(CloudABISScanrCapture cloudScanrCapture)
        {
            try
            {
                // Blocks until the POST to the fingerprint path completes; faults from the wait
                // reach the catch wrapped in an AggregateException and are rethrown to the caller.
                return System.Threading.Tasks.Task.Run(() => {
                    return SendCapturePostRequest(CloudABISScanrConstant.CLOUDSCANR_FP_API_PATH, cloudScanrCapture);
                }).Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Finger vein capture method
        /// </summary>
        public CloudABISScanrCaptureResponse FingerVeinCapture(CloudABISScanrCapture cloudScanrCapture)
        {
            try
            {
                // Same blocking pattern as fingerprint capture, posting to the finger-vein path.
                return System.Threading.Tasks.Task.Run(() => {
                    return SendCapturePostRequest(CloudABISScanrConstant.CLOUDSCANR_FV_API_PATH, cloudScanrCapture);
                }).Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Iris capture method
        /// </summary>
        public CloudABISScanrCaptureResponse IrisCapture(CloudABISScanrCapture cloudScanrCapture)
        {
            try
            {
                // Same blocking pattern, posting to the iris path.
                return System.Threading.Tasks.Task.Run(() => {
                    return SendCapturePostRequest(CloudABISScanrConstant.CLOUDSCANR_IRIS_API_PATH, cloudScanrCapture);
                }).Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Face capture method
        /// </summary>
        public CloudABISScanrCaptureResponse FaceCapture(CloudABISScanrCapture cloudScanrCapture)
        {
            try
            {
                // Same blocking pattern, posting to the face path.
                return System.Threading.Tasks.Task.Run(() => {
                    return SendCapturePostRequest(CloudABISScanrConstant.CLOUDSCANR_FACE_API_PATH, cloudScanrCapture);
                }).Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// This method will send post request for scanr
        /// </summary>
        private async System.Threading.Tasks.Task<CloudABISScanrCaptureResponse> SendCapturePostRequest(string requestPath, CloudABISScanrCapture dataToSend)
        {
            // Its constructor creates the nested status, so the error branches below can set its
            // fields without a null check.
            CloudABISScanrCaptureResponse captureResponse = new CloudABISScanrCaptureResponse();
            System.Net.Http.HttpResponseMessage response = null;
            
            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {

                    // With a Uri base address, a relative path replaces everything after the last
                    // slash, so the trailing slash from the constructor keeps the whole base path.
                    client.BaseAddress = new Uri(_apiURL);
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    client.Timeout = new TimeSpan(0, 5, 0);
                    // PostAsJsonAsync serializes the request model to a JSON body.
                    response = await client.PostAsJsonAsync(requestPath, dataToSend);
                    if (response.StatusCode.Equals(System.Net.HttpStatusCode.OK))
                    {
                        var scanr_response = Newtonsoft.Json.JsonConvert.DeserializeObject<CloudABISScanrCaptureResponse>(response.Content.ReadAsStringAsync().Result);
                        return scanr_response;
                    }
                    else if (response.StatusCode.Equals(System.Net.HttpStatusCode.NotFound))
                    {
                        captureResponse.CloudScanrStatus.Success = false;
                        captureResponse.CloudScanrStatus.Message = CloudABISScanrResponseCode.CS045_MESSAGE;
                        captureResponse.CloudScanrStatus.ResponseCode = CloudABISScanrResponseCode.CS045;
                        return captureResponse;
                    }
                    else
                    {
                        captureResponse.CloudScanrStatus.Success = false;
                        captureResponse.CloudScanrStatus.Message = response.RequestMessage.ToString();
                        // Concatenating with "" gives the status name, the same text as ToString.
                        captureResponse.CloudScanrStatus.ResponseCode = "" + response.StatusCode;
                        return captureResponse;
                    }

                }

            }
            catch (Exception ex)
            {
                captureResponse.CloudScanrStatus.Success = false;
                // Connection failures are recognized only by matching message text against the two
                // constants; any other wording falls through to INTERNAL_ERROR.
                if ((ex.Message.Contains(CloudABISScanrConstant.NO_CONNECTION_REFUSED)) || (ex.Message.Contains(CloudABISScanrConstant.ERROR_OCCURED_SENDING_REQUEST)))
                {

                    captureResponse.CloudScanrStatus.Message = CloudABISScanrResponseCode.CS045_MESSAGE;
                    captureResponse.CloudScanrStatus.ResponseCode = CloudABISScanrResponseCode.CS045;
                }
                else
                {
                    captureResponse.CloudScanrStatus.Message = ex.Message;
                    captureResponse.CloudScanrStatus.ResponseCode = CloudABISScanrResponseCode.INTERNAL_ERROR;
                }
                return captureResponse;
            }
        }
    }
}
