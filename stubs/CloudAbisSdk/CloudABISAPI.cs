// Stand-in for the cloudabis.sdk client of the cloud biometric matching service: a token for the app's keys, and the removal of a registration, over HTTP.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace cloudabis.sdk
{
    public class CloudABISToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }

    public class CloudABISBiometricRequest
    {
        public string CustomerKey { get; set; }
        public string EngineName { get; set; }
        public string RegistrationID { get; set; }
        public string Format { get; set; }
        public string BiometricXml { get; set; }
        [JsonIgnore]
        public string Token { get; set; }
    }

    public class CloudABISResponse
    {
        public string OperationResult { get; set; }
    }

    /// <summary>Client of the matching service at apiBaseUrl: GetToken posts the app key and secret to "token";
    /// RemoveID and Register post the request, with the token as bearer, to "api/biometric/remove" and "api/biometric/register".</summary>
    public class CloudABISAPI
    {
        private readonly string appKey;
        private readonly string secretKey;
        private readonly string apiBaseUrl;

        public CloudABISAPI(string appKey, string secretKey, string apiBaseUrl)
        {
            this.appKey = appKey;
            this.secretKey = secretKey;
            this.apiBaseUrl = apiBaseUrl.EndsWith("/") ? apiBaseUrl : apiBaseUrl + "/";
        }

        /// <summary>A token when the keys are right; otherwise a token with no AccessToken.</summary>
        public CloudABISToken GetToken()
        {
            string form = "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(appKey ?? "") +
                          "&client_secret=" + Uri.EscapeDataString(secretKey ?? "");
            return JsonConvert.DeserializeObject<CloudABISToken>(Post("token", form, "application/x-www-form-urlencoded", null));
        }

        /// <summary>OperationResult "DS" when the registration was removed, "ID_NOT_EXIST" when there was none,
        /// or the service's refusal (e.g. "INVALID_TOKEN").</summary>
        public CloudABISResponse RemoveID(CloudABISBiometricRequest request)
        {
            string answer = Post("api/biometric/remove", JsonConvert.SerializeObject(request), "application/json", request.Token);
            return new CloudABISResponse { OperationResult = (string)JObject.Parse(answer)["OperationResult"] };
        }

        /// <summary>Registers the template under RegistrationID: OperationResult "SUCCESS", "ID_ALREADY_EXIST", or the service's refusal.</summary>
        public CloudABISResponse Register(CloudABISBiometricRequest request)
        {
            string answer = Post("api/biometric/register", JsonConvert.SerializeObject(request), "application/json", request.Token);
            return new CloudABISResponse { OperationResult = (string)JObject.Parse(answer)["OperationResult"] };
        }

        private string Post(string route, string body, string contentType, string token)
        {
            var request = (HttpWebRequest)WebRequest.Create(apiBaseUrl + route);
            request.Method = "POST";
            request.ContentType = contentType;
            if (token != null) request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (var stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Refusals (wrong keys, a bad token) come back with an error status and a JSON body.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
        }
    }
}
