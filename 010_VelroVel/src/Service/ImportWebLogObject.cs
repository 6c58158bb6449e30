/*
 * Carries one log message and whether to show it on screen.
 */
using System.Collections.Concurrent;

namespace VelroVel.Service
{
    public class ImportWebLogObject
    {
        public string Messaggio { get; set; }
        public bool IsDisplayOnScreen { get; set; }
    }
}
