/*
 * Maps one row keyed by idStato, taken from its MetadataType buddy class, holding a nullable
 * colore int, a description and a nullable Priorita.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabColoreStatiTavolo))]
    public partial class PIZ_tabColoreStatiTavolo
    {
        public int idStato { get; set; }
        public Nullable<int> colore { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> Priorita { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabColoreStatiTavolo
    {
        [Key]
        public int idStato { get; set; }
    }

}
