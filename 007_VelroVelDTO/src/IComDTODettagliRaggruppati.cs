/*
 * Declares an IDispatch-only COM contract for a grouping record. It carries source and destination
 * warehouse, destination, customer, document reason, source header and document date, the id of
 * the created document header, and a Dettagli collection.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTODettagliRaggruppati
    {
        int IdMagazzinoPartenza { get; set; }
        int IdMagazzinoDestinazione { get; set; }
        int IdDestinazione { get; set; }
        int IdCliente { get; set; }
        int IdCausaleDocumento { get; set; }
        int IdTestataPartenza { get; set; }
        int IdTestataDocumentoCreato { get; set; }
        DateTime DataDocumento { get; set; }
        ComCollDTODettaglioGenerico Dettagli { get; set; }
    }
}
