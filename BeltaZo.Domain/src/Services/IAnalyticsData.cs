/*
 * Exposes analytics data as a string-keyed dictionary of object values.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Services
{
    public interface IAnalyticsData
    {
        Dictionary<string, object> GetStringObjectDictionary();
    }
}
