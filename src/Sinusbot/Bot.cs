/*
 * Talks to a bot's HTTP JSON API: each member resolves a path constant from the JsonClasses types
 * against the base URI, sends it through SendRequest and deserializes the reply with
 * Newtonsoft.Json. Login stores the returned token in _authToken, and every later request carries
 * it in an Authorization header, so Login has to run before calls that need it. Each property read
 * sends a new request; InstanceLog sends two, one for the default instance id and one for its log.
 */
using SinusbotUI.Extensions;

using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace Sinusbot
{
    class Bot
    {
        /// <summary>
        /// Null until Login sets it; while null, requests go out without an Authorization header.
        /// </summary>
        private string _authToken;
        /// <summary>
        /// Filled with the token and passed whole to Headers.Add, which splits the header name from
        /// the value at the colon.
        /// </summary>
        private const string _authTokenHeader = "Authorization: bearer {0}";
        private Uri _baseUri;

        public Bot(string hostname, int port)
        {
            _baseUri = new UriBuilder()
            {
                Scheme = Uri.UriSchemeHttp,
                Host = hostname,
                Port = port
            }.Uri;
        }

        /// <summary>
        /// Relative request paths resolve against the last slash of this URI, so a base without a
        /// trailing slash loses its final segment.
        /// </summary>
        public Bot(string baseUri)
        {
            _baseUri = new Uri(baseUri);
        }

        public Bot(Uri baseUri)
        {
            _baseUri = baseUri;
        }

        public string DefaultInstanceId
        {
            get{
                var result = SendRequest<JsonClasses.General.DefaultBot.Success>(new Uri(_baseUri, JsonClasses.General.DefaultBot.RequestPath), JsonClasses.General.DefaultBot.RequestMethod);
                return result.defaultBotId;
            }
        }

        public string Token
        {
            get { return _authToken; }
        }

        public JsonClasses.General.Information.Success botinfo
        {
            get 
            { 
                return SendRequest<JsonClasses.General.Information.Success>(new Uri(_baseUri, JsonClasses.General.Information.RequestPath), JsonClasses.General.Information.RequestMethod);
            }
        }

        public JsonClasses.Instances.InstanceLog.Success.Entries[] InstanceLog
        {
            get
            {
                var logParams = new JsonClasses.Instances.InstanceLog.Params();
                logParams.instanceId = DefaultInstanceId;
                // The Params object only carries the id; ":instanceId" in the path is replaced
                // with it, so id "abc" gives api/v1/bot/i/abc/log.
                return SendRequest<JsonClasses.Instances.InstanceLog.Success.Entries[]>(new Uri(_baseUri, JsonClasses.Instances.InstanceLog.RequestPath.Replace(":instanceId", logParams.instanceId)), JsonClasses.Instances.InstanceLog.RequestMethod);
            }
        }

        /// <summary>
        /// Returns default(T), which is null for the reply types used here, when the status is not
        /// 200.
        /// </summary>
        private T SendRequest<T>(Uri requestUri, string requestMethod, object requestParams = null)
        {
            var httpRequest = WebRequest.Create(requestUri);

            httpRequest.Method = requestMethod;
            httpRequest.ContentType = "application/json";

            if (_authToken != null)
                httpRequest.Headers.Add(_authTokenHeader.FormatX(this._authToken));

            // A body is written only when parameters are given; the GET requests here pass none.
            if (requestParams != null)
            {
                using (var requestWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    requestWriter.AutoFlush = true;
                    requestWriter.Write(JsonConvert.SerializeObject(requestParams));
                }
            }

            HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();

            // GetResponse throws WebException for error statuses, so this check only sees other
            // codes that are not 200.
            if (httpResponse.StatusCode != HttpStatusCode.OK)
                return default(T);

            string responseJson;

            using (var responseReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                responseJson = responseReader.ReadToEnd();
            }

            return JsonConvert.DeserializeObject<T>(responseJson);
        }

        /// <summary>
        /// Takes the same request steps as SendRequest but returns the raw JSON text, or null when
        /// the status is not 200.
        /// </summary>
        private string GetRequestedJsonString(Uri requestUri, string requestMethod, object requestParams = null)
        {
            var httpRequest = WebRequest.Create(requestUri);

            httpRequest.Method = requestMethod;
            httpRequest.ContentType = "application/json";

            if (_authToken != null)
                httpRequest.Headers.Add(_authTokenHeader.FormatX(this._authToken));

            if (requestParams != null)
            {
                using (var requestWriter = new StreamWriter(httpRequest.GetRequestStream()))
                {
                    requestWriter.AutoFlush = true;
                    requestWriter.Write(JsonConvert.SerializeObject(requestParams));
                }
            }

            HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();

            if (httpResponse.StatusCode != HttpStatusCode.OK)
                return null;

            string responseJson;

            using (var responseReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                responseJson = responseReader.ReadToEnd();
            }

            return responseJson;
        }
        
        
        /// <summary>
        /// Authenticate
        /// </summary>
        /// <param name="loginPrms">Username, password and bot id</param>
        public JsonClasses.General.Login.Success Login(Sinusbot.JsonClasses.General.Login.Params loginPrms)
        {
            var result = SendRequest<JsonClasses.General.Login.Success>(new Uri(_baseUri, JsonClasses.General.Login.RequestPath), JsonClasses.General.Login.RequestMethod, loginPrms);
            // The reply's token replaces any earlier one and is sent on every later request.
            _authToken = result.token ;
            return result;
        }

        /// <summary>
        /// Builds the same Params object as the other overload from separate values.
        /// </summary>
        public JsonClasses.General.Login.Success Login(string username, string password, string botId)
        {
            var loginPrms = new JsonClasses.General.Login.Params();
            loginPrms.username = username;
            loginPrms.password = password;
            loginPrms.botId = botId;

            var result = SendRequest<JsonClasses.General.Login.Success>(new Uri(_baseUri, JsonClasses.General.Login.RequestPath), JsonClasses.General.Login.RequestMethod, loginPrms);
            _authToken = result.token;
            return result;
        }
    }
}
