/*
 * Stores a renewed API access token by serializing it to JSON and handing it to the CalraVo data
 * service. The boolean result is logged and returned, and failures are logged, then rethrown.
 */
using Newtonsoft.Json;
using System;
using CalraVo.DataService;
using MinoFen.Models;
using MinoFen.Utils;

namespace MinoFen.DBService
{
    public class DBFacade
    {
        public bool RenewToken(APIAccessToken token)
        {
            try
            {
                string tokenString = JsonConvert.SerializeObject(token);
                // Only a placeholder goes to the log, so the serialized token text is never
                // written there.
                Logger.Instance.Information("RenewToken", LoggerAction.REQUEST.ToString(), "(token withheld)");
                bool renewed = new CalraVoDBService().UpdateToken(tokenString);
                Logger.Instance.Information("RenewToken", LoggerAction.RESPONSE.ToString(), $"{renewed}");
                return renewed;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex);
                throw ex;
            }
        }
    }
}
