namespace CalraVo.API.Medilink.Models
{
    /// <summary>
    /// Gateway address and the logins that every request carries: the token for Authorization,
    /// the ML and PH logins as headers, and the token login for the token request alone.
    /// </summary>
    public class RequestHeader
    {
        public string EClaimsURI { get; set; }
        public string TokenType { get; set; }
        public string Token { get; set; }
        public string MLUserName { get; set; }
        public string MLPassword { get; set; }
        public string PHUserName { get; set; }
        public string PHPassword { get; set; }
        public string TokenUserName { get; set; }
        public string TokenPassword { get; set; }
    }
}
