/*
 * Maps an access-token JSON response to six string properties, each bound to its JSON key by a
 * JsonProperty attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MinoFen.Models
{
    public class APIAccessToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        [JsonProperty("token_type")]
        public string TokenType { get; set; }
        [JsonProperty("expires_in")]
        public string ExpiresIn { get; set; }
        [JsonProperty("userName")]
        public string UserName { get; set; }
        /// <summary>
        /// These keys start with a dot, which no C# name can, so only the attribute binds them.
        /// </summary>
        [JsonProperty(".issued")]
        public string Issued { get; set; }
        [JsonProperty(".expires")]
        public string Expires { get; set; }
    }
}
