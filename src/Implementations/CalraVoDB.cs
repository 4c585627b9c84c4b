/*
 * Implements ICalraVoDB by passing token renewal to a new DBFacade on each call. SetLoginInfo only
 * records the four login values in instance fields.
 */
using System;
using MinoFen.APIService;
using CalraVo.DataService;
using MinoFen.DBService;
using MinoFen.Models;

namespace MinoFen.Implementations
{
    public class CalraVoDB : ICalraVoDB
    {
        private string _dataSource;
        private string _initialCatalog;
        private string _userId;
        private string _password;

        public CalraVoDB() { }
        public void SetLoginInfo(string dataSource, string initialCatalog, string userId, string password)
        {
            _dataSource = dataSource;
            _initialCatalog = initialCatalog;
            _userId = userId;
            _password = password;
        }

        /// <summary>
        /// Returns the facade's result unchanged; serialization or data-service exceptions
        /// propagate to the caller after DBFacade logs them.
        /// </summary>
        public Boolean RenewToken(APIAccessToken token)
        {
            return new DBFacade().RenewToken(token);
        }
    }
}	
