using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Il valore di un dato aggiuntivo di una pietanza; Id è il numero del tipo di dato.
    /// </summary>
    public class DTOPietanzaDatoExtra
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataAgg { get; set; }
    }
}
