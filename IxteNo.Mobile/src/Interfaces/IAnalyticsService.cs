/*
 * Contract for logging analytics events by id, either alone, with one named value, or with a
 * parameter dictionary.
 */
using System.Collections.Generic;

namespace IxteNo.Mobile.Interfaces
{
    public interface IAnalyticsService
    {
        void LogEvent(string eventId);

        void LogEvent(string eventId, string paramName, string value);

        void LogEvent(string eventId, IDictionary<string, string> parameters);
    }
}
