using System.Collections.Generic;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public interface ITestateRaggruppate<TTipoDtoDipartenza>
    {
        /// <summary>
        /// ID magazzino partenza (in tabmagazzino esiste)
        /// </summary>
        int? IdMagazzinoPartenza { get; set; }
        /// <summary>
        /// ID magazzino Destinazione (in tabmagazzino esiste)
        /// </summary>
        int? IdMagazzinoDestinazione { get; set; }
        /// <summary>
        /// ID destinazione (in tabclienti esiste)
        /// </summary>
        int? IdDestinazione { get; set; } 
        /// <summary>
        /// ID cliente associato 
        /// </summary>
        int? IdCliente { get; set; }

        int IdTestataDocumentoInUscita { get; set; }

        List<TTipoDtoDipartenza> DocumentiInIngresso { get; set; }

        int IdCausaleDocumento { get; set; }
    }



}
