namespace CalraVo.DataService
{
    /// <summary>
    /// The login row of the hospital database: gateway address, token and the logins.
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
