using System;
using System.Linq;

namespace CalraVo.API.Medilink.Models
{
    /// <summary>
    /// Base of the query parameters; every public property that is not null goes out as
    /// Name=value, URL-encoded.
    /// </summary>
    public abstract class UriParameterBase
    {
        public string ToQueryString()
        {
            return string.Join("&", GetType().GetProperties()
                .Select(p => new { p.Name, Value = p.GetValue(this) })
                .Where(p => p.Value != null)
                .Select(p => p.Name + "=" + Uri.EscapeDataString(p.Value.ToString())));
        }
    }
}
