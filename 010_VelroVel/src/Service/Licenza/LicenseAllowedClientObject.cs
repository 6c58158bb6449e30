/*
 * Holds, for one application name, its concurrent client count and an optional expiry date.
 */
using System;

namespace VelroVel.Service.Licenza
{
    public class LicenseAllowedClientObject
    {
        public string AppName { get;set;}
        public int NumeroClientConcorrenti { get; set; }
        public DateTime? DataScadenza { get; set; }
    }
}
