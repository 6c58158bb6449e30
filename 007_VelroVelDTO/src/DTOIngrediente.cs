using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un ingrediente di una ricetta o di una variazione: l'articolo, la quantità (anche per ciascuno dei
    /// quattro formati) e la sua unità di misura.
    /// </summary>
    public class DTOIngrediente
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string UnitaMisura { get; set; }
        public double Quantita { get; set; }
        public double QuantitaF1 { get; set; }
        public double QuantitaF2 { get; set; }
        public double QuantitaF3 { get; set; }
        public double QuantitaF4 { get; set; }
        public bool IsAllergene { get; set; }
        public bool IsImpasto { get; set; }
        public bool IsNonDisponibile { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }
}
