/*
 * One import log message, plus whether to show it on screen.
 */
using System;

namespace VelroVel.Service
{
    public class ImportLogObject
    {
        public String Messaggio { get; set; }
        public bool IsDisplayOnScreen { get; set; }
    }
}
