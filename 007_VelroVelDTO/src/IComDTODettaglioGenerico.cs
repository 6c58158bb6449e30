/*
 * Declares an IDispatch-only COM contract for one generic document line. It repeats the routing
 * and header fields of the grouping record, then adds the line's article, quantity, unit, taxable
 * amount, VAT code, amount and description.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Interfaccia COM per un dettaglio generico di documento.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTODettaglioGenerico
    {
        /// <summary>
        /// Get-only, so COM clients can read the group this line belongs to but cannot assign it.
        /// </summary>
        DTODettagliRaggruppati Raggruppamento { get; }

        /// <summary>
        /// This field and the next seven carry the same names and types as those of
        /// IComDTODettagliRaggruppati.
        /// </summary>
        int IdMagazzinoPartenza { get; set; }

        int IdMagazzinoDestinazione { get; set; }

        int IdDestinazione { get; set; }

        int IdCliente { get; set; }

        int IdCausaleDocumento { get; set; }

        int IdTestataPartenza { get; set; }

        int IdTestataDocumentoCreato { get; set; }

        DateTime DataDocumento { get; set; }

        int IdDettaglio { get; set; }

        string CodiceArticolo { get; set; }

        double Quantita { get; set; }

        string UM { get; set; }

        double Imponibile { get; set; }

        string CodiceIva { get; set; }

        double Importo { get; set; }

        /// <summary>
        /// Four separate discount slots, Sconto1 to Sconto4, each held as a double.
        /// </summary>
        double Sconto1 { get; set; }

        double Sconto2 { get; set; }

        double Sconto3 { get; set; }

        double Sconto4 { get; set; }

        /// <summary>
        /// Stampato, Elaborato and isPagamentoConsegna are plain booleans, so COM clients see only
        /// true or false and never an unset state.
        /// </summary>
        bool Stampato { get; set; }

        bool Elaborato { get; set; }

        bool isPagamentoConsegna { get; set; }

        string Descrizione { get; set; }
    }
}
