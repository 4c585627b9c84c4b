/*
 * Declares two WCF operations: one passes database login details and one renews an API access
 * token, reporting the result as a bool.
 */
using System.ServiceModel;
using MinoFen.Models;

namespace MinoFen
{
    [ServiceContract]
    public interface ICalraVoDB
    {
        [OperationContract]
        void SetLoginInfo(string dataSource, string initialCatalog, string userId, string password);

        [OperationContract]
        bool RenewToken(APIAccessToken token);
    }
}
