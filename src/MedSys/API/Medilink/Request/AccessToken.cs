using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CalraVo.API.Medilink;

namespace MedSys.API.Medilink.Request
{
    /// <summary>
    /// Asks {EClaimsURI}token for a token with the token login, as a password-grant form post.
    /// </summary>
    public class AccessToken : RequestBase
    {
        public override Task<HttpResponseMessage> RequestApi()
        {
            return HttpClient.PostAsync(Header.EClaimsURI + "token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", Header.TokenUserName },
                { "password", Header.TokenPassword }
            }));
        }
    }
}
