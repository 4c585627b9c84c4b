/*
 * Empty class, internal by default, so it is visible only within its own assembly.
 */
namespace MinoFen.Models.eClaims.Response
{
    class ResponseModelBase
    {
    }
}
