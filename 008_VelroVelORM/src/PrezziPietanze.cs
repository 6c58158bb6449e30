/*
 * Holds three nullable prices, Prezzo1 to Prezzo3, for a combination of idFormato, idComposizione
 * and idPietanza. Those three are plain ints that read 0 until set. The class also has an optional
 * idCategoria and an update time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PrezziPietanze))]
    public class PrezziPietanze
    {


        
        public Nullable<System.DateTime> DataAgg { get; set; }
        
        public int idFormato { get; set; }
        
        public int idComposizione { get; set; }
        
        public int idPietanza { get; set; }
        
        public Nullable<int> idCategoria { get; set; }
        
        public Nullable<double> Prezzo1 { get; set; }
        
        public Nullable<double> Prezzo2 { get; set; }
        
        public Nullable<double> Prezzo3 { get; set; }
    }
}
