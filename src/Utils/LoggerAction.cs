/*
 * A two-value enum that tags a log entry as a request or a response.
 */
using MinoFen.Models;
using MinoFen.Models.Medilink.Request;

namespace MinoFen.Utils
{
    public enum LoggerAction
    {
        REQUEST,
        RESPONSE
    }
}
