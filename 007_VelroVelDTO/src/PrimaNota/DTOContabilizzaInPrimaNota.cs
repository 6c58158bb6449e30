using System.Collections.Generic;

namespace VelroVel.DTO.PrimaNota
{
    public class DTOContabilizzaInPrimaNota
    {

        /// <summary>
        /// Lista degli ID dei Documenti di partenza da passare ad API che eseguirà la PrimaNota dai Documenti
        /// </summary>
        public ICollection<int> ListaIdDocumenti { get; set; }

        /// <summary>
        /// Indica il tipo di Documento da contabilizzare
        /// </summary>
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; } 
            = EnumeratoriDTO.TipoDocumento.Fattura;

        public DTOContabilizzaInPrimaNota()
        {
            this.ListaIdDocumenti = new List<int>();
        }
    }
}
