/*
 * Maps one row linking a Pietanza id to a Variazione id, with both descriptions, a base quantity
 * and four per-format quantities, all stored as non-nullable doubles.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_IngredientiPerPietanza))]
    public partial class IngredientiPerPietanza
    {
        public int ExtID_Pietanza { get; set; }
        public int ExtID_Variazione { get; set; }
        public string DescrizionePietanza { get; set; }
        public string DescrizioneVariazione { get; set; }
        public double qtaVariazione { get; set; }
        public double qtaVariazioneFormato1 { get; set; }
        public double qtaVariazioneFormato2 { get; set; }
        public double qtaVariazioneFormato3 { get; set; }
        public double qtaVariazioneFormato4 { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
    public class ItemRequestMetaData_IngredientiPerPietanza
    {
        /// <summary>
        /// The key is composite: Column Order puts ExtID_Pietanza first and ExtID_Variazione
        /// second, so each pair can appear in only one row.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int ExtID_Pietanza { get; set; }
        [Key]
        [Column(Order = 1)]
        public int ExtID_Variazione { get; set; }
    }

}
