/*
 * Loads the stored connection and credential settings from the database and copies them into a
 * Medilink request header when a facade is created. Derived facades then set Client, UriParameter
 * and RequestAction and read RequestHeader, so every instance starts from whatever the database
 * holds at construction time. GetMethodName gives callers a short name taken from the type that
 * declares the calling method.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using CalraVo.API.Medilink;
using MinoFen.Models;
using MinoFen.Utils;
using CalraVo.API;
using CalraVo.DataService;
using MinoFen.Models.eClaims.Request.Body;

namespace MinoFen.APIService
{
    public abstract class ApiFacadeBase
    {
        private CalraVo.API.Medilink.RequestBase _apiRequest;
        private CalraVo.API.Medilink.Models.RequestHeader _requestHeader;
        internal CalraVo.API.Medilink.RequestBase Client { get; set; }
        internal CalraVo.API.Medilink.Models.RequestHeader RequestHeader { get { return _requestHeader; } set { _requestHeader = value; } }
        internal CalraVo.API.Medilink.Models.UriParameterBase UriParameter { get; set; }
        internal Action RequestAction;

        public ApiFacadeBase()
        {
            try
            {
                CalraVoDBService calraVoService = new CalraVoDBService();
                // The header is read through the same service object's own ConnectionString, so
                // the database the service points at decides the credentials. Any failure here
                // propagates out of the constructor and no facade is created.
                CalraVo.DataService.RequestHeader storedHeader = calraVoService.RequestHeader(calraVoService.ConnectionString);

                _requestHeader = new CalraVo.API.Medilink.Models.RequestHeader()
                {
                    EClaimsURI = storedHeader.EClaimsURI,
                    TokenType = storedHeader.TokenType,
                    Token = storedHeader.Token,
                    MLUserName = storedHeader.MLUserName,
                    MLPassword = storedHeader.MLPassword,
                    PHUserName = storedHeader.PHUserName,
                    PHPassword = storedHeader.PHPassword,
                    TokenUserName = storedHeader.TokenUserName,
                    TokenPassword = storedHeader.TokenPassword
                };
            }
            catch (Exception e){ throw e; }
        }

        /// <summary>
        /// Takes frame 1, the method that called this one, and returns the text between the first
        /// '&lt;' and '&gt;' of its declaring type's name. For example, "&lt;Send&gt;d__3" gives
        /// "Send". A name with no '&lt;' splits into one piece, so index 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal string GetMethodName()
        {
            StackTrace st = new StackTrace();
            StackFrame sf = st.GetFrame(1);
            MethodBase methodBase = sf.GetMethod();
            return methodBase.DeclaringType.Name.Split('<', '>')[1];
        }
    }
}
