/*
 * Logs a named event together with its string key-value data.
 */
using System.Collections.Generic;

namespace ZalnoFen
{
    public interface ILog
    {
        void Log(string eventName, Dictionary<string, string> dataDictionary);
    }
}
