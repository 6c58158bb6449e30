/*
 * Plain data class for one ingredient row linking a dish (idPietanza) to an article, with
 * quantity, cost, four per-format quantities and a recipe unit.
 */
using System;

namespace VelroVel.ORM
{
   public  class PIZ_tabIngredienti
   {
     public int idRiga { get; set;}
     public int? idPietanza { get; set;}
     public int? idArticolo { get; set;}
     public double? qta { get; set;}
     public double? costo { get; set;}
     public double? qtaFormato1 { get; set;}
     public double? qtaFormato2 { get; set;}
     public double? qtaFormato3 { get; set;}
     public double? qtaFormato4 { get; set;}
     public DateTime? DataAgg { get; set;}
     public string UMRicetta { get; set;}
     /// <summary>
     /// Conversion factor between UMRicetta and Um, stored as a decimal while the quantities are
     /// doubles.
     /// </summary>
     public decimal? CoeffConvUmRicettaSuUm { get; set;}
   }
}
