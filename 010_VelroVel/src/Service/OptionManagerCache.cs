/*
 * Holds one static, thread-safe map from each Option to its string value, shared by every caller.
 */
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public static class OptionManagerCache
    {
        public static System.Collections.Concurrent.ConcurrentDictionary<Option, string> GlobalOptionCache { get; set; } = new System.Collections.Concurrent.ConcurrentDictionary<Option, string>();
    }

}
