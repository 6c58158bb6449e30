/*
 * Holds one monitor row: id, description, optional MaxSize, optional destination monitor id and a
 * required AlimentaKM flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_KM_Monitor
    {
        public int ID { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> MaxSize { get; set; }
        public Nullable<int> IDDestMonitor { get; set; }
        public bool AlimentaKM { get; set; }
    }
}
