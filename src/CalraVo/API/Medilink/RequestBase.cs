using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CalraVo.API.Medilink.Models;

namespace CalraVo.API.Medilink
{
    /// <summary>
    /// One gateway request, named by its class: it goes to {EClaimsURI}api/{class name}, as a POST
    /// of the JSON body when one was given, else as a GET with the query parameters.
    /// </summary>
    public abstract class RequestBase
    {
        protected static readonly HttpClient HttpClient = new HttpClient();
        protected RequestHeader Header { get; private set; }
        private UriParameterBase _uriParameters;
        private string _jsonBody;

        public RequestBase CreateRequestHeader(RequestHeader requestHeader)
        {
            Header = requestHeader;
            return this;
        }

        /// <summary>
        /// Null is allowed and sends no query.
        /// </summary>
        public RequestBase CreateUriParameters(UriParameterBase uriParameters)
        {
            _uriParameters = uriParameters;
            return this;
        }

        public RequestBase CreateJsonBody(string jsonBody)
        {
            _jsonBody = jsonBody;
            return this;
        }

        /// <summary>
        /// Sends the request with Authorization "{TokenType} {Token}" and the ML and PH logins
        /// that are set as headers.
        /// </summary>
        public virtual Task<HttpResponseMessage> RequestApi()
        {
            string uri = Header.EClaimsURI + "api/" + GetType().Name;
            string query = _uriParameters?.ToQueryString();
            HttpRequestMessage request = new HttpRequestMessage(_jsonBody == null ? HttpMethod.Get : HttpMethod.Post,
                string.IsNullOrEmpty(query) ? uri : uri + "?" + query);
            if (_jsonBody != null)
                request.Content = new StringContent(_jsonBody, Encoding.UTF8, "application/json");
            request.Headers.TryAddWithoutValidation("Authorization", Header.TokenType + " " + Header.Token);
            AddHeader(request, "MLUserName", Header.MLUserName);
            AddHeader(request, "MLPassword", Header.MLPassword);
            AddHeader(request, "PHUserName", Header.PHUserName);
            AddHeader(request, "PHPassword", Header.PHPassword);
            return HttpClient.SendAsync(request);
        }

        private static void AddHeader(HttpRequestMessage request, string name, string value)
        {
            if (value != null)
                request.Headers.TryAddWithoutValidation(name, value);
        }
    }
}
