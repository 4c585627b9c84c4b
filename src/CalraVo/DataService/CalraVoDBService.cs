using System.Configuration;
using MySqlConnector;
using Newtonsoft.Json.Linq;

namespace CalraVo.DataService
{
    /// <summary>
    /// Reads and updates the login row (table LoginInfo, see schema.sql) of the hospital database.
    /// </summary>
    public class CalraVoDBService
    {
        /// <summary>
        /// "MedicareDB" read afresh from the exe's config file on every call, so that a login
        /// written by EClaims.SetLoginInfo holds from the next call on.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                return config.ConnectionStrings.ConnectionStrings["MedicareDB"].ConnectionString;
            }
        }

        public RequestHeader RequestHeader(string connectionString)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = new MySqlCommand("SELECT EClaimsURI, TokenType, Token, MLUserName, MLPassword, PHUserName, PHPassword, TokenUserName, TokenPassword FROM LoginInfo LIMIT 1", connection))
            {
                connection.Open();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return new RequestHeader();
                    return new RequestHeader
                    {
                        EClaimsURI = reader["EClaimsURI"] as string,
                        TokenType = reader["TokenType"] as string,
                        Token = reader["Token"] as string,
                        MLUserName = reader["MLUserName"] as string,
                        MLPassword = reader["MLPassword"] as string,
                        PHUserName = reader["PHUserName"] as string,
                        PHPassword = reader["PHPassword"] as string,
                        TokenUserName = reader["TokenUserName"] as string,
                        TokenPassword = reader["TokenPassword"] as string
                    };
                }
            }
        }

        /// <summary>
        /// Stores the access_token and token_type of the token's JSON in the login row; true when
        /// the row was updated.
        /// </summary>
        public bool UpdateToken(string token)
        {
            JObject json = JObject.Parse(token);
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand("UPDATE LoginInfo SET Token = @token, TokenType = @tokenType", connection))
            {
                command.Parameters.AddWithValue("@token", (string)json["access_token"]);
                command.Parameters.AddWithValue("@tokenType", (string)json["token_type"]);
                connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
        }
    }
}
