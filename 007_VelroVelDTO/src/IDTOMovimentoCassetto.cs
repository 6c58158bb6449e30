/*
 * COM dispatch contract for one movement record: reference ids, ImportoIncassato with an int
 * Coefficiente, Valuta with a double Cambio, Cassetto, notes, the Ingenico_ fields and
 * idBuonoPasto. A nested collection hangs off it as well.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOMovimentoCassetto
    {
        int ID { get; set; }
        int IDTestata { get; set; }
        int IdPagamento { get; set; }
        int IdCausaleContabile { get; set; }
        int IdUtente { get; set; }
        int IdCassa { get; set; }
        double ImportoIncassato { get; set; }
        int Coefficiente { get; set; }
        DateTime DataOperazione { get; set; }
        bool FlagExport { get; set; }
        string Valuta { get; set; }
        double Cambio { get; set; }
        int Cassetto { get; set; }
        string NoteMovimento { get; set; }
        int TipoOperazione { get; set; }
        string Ingenico_AuthCode { get; set; }
        string Ingenico_Ticket { get; set; }
        int Ingenico_CardType { get; set; }
        int idBuonoPasto { get; set; }

        /// <summary>
        /// CDtoContaMoneteMovimento has a setter, so a COM client can assign a whole new collection
        /// object to it.
        /// </summary>
        ComCollDTOContaMoneteMovimento CDtoContaMoneteMovimento { get; set; }
    }
}
