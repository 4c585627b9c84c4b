/*
 * Base class that gives each derived request the MLUserName and MLPassword pair.
 */
namespace MinoFen.Models.eClaims.Request
{
    public class RequestModelBase
    {
        public string MLUserName { get; set; }
        public string MLPassword { get; set; }
    }
}
