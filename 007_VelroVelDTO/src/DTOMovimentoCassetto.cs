/*
 * Holds one cash-drawer movement as plain auto-properties visible to COM, together with its list
 * of DTOContaMoneteMovimento lines. Only CDtoContaMoneteMovimento does any work: it converts that
 * list to and from a COM collection with ComCollectionConvertes. COM clients therefore read and
 * write the lines as a collection, while .NET code uses the List.
 */
using System;
using VelroVel.DTO.DtoForCom;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Rapresenta un movimento di incasso o uscita a seconda del tipo operazione. 
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOMovimentoCassetto : IDTOMovimentoCassetto
    {
        public ComCollDTOContaMoneteMovimento CDtoContaMoneteMovimento
        {
            get
            {
                // A null list is replaced with an empty one before conversion, so reading this
                // property also initializes DtoContaMoneteMovimento as a side effect.
                if (DtoContaMoneteMovimento == null)
                {
                    DtoContaMoneteMovimento = new List<DTOContaMoneteMovimento>();
                }
                return ComCollectionConvertes.Convert(DtoContaMoneteMovimento);
            }
            set
            {
                // Assigning replaces the whole list with the converted contents of the COM
                // collection.
                DtoContaMoneteMovimento = DtoForCom.ComCollectionConvertes.Convert<DTOContaMoneteMovimento>(value);
            }
        }
        public int ID { get; set; }
        public int IDTestata { get; set; }
        public int IdPagamento { get; set; }
        public int IdCausaleContabile { get; set; }
        public int IdUtente { get; set; } = -1; // Utente che ha eseguito l'operazione 
        public double ImportoIncassato { get; set; }
        public int Coefficiente { get; set; } // se +1 è un ATTIVITA' se -1 è un PASSIVITA'
        public DateTime DataOperazione { get; set; }
        public bool FlagExport { get; set; }
        public string Valuta { get; set; }
        public double Cambio { get; set; }
        /// <summary>
        /// Like IdUtente, this starts at -1, while the other int properties start at 0.
        /// </summary>
        public int IdCassa { get; set; } = -1;

        /// <summary>
        /// Identificativo del cassetto.
        /// </summary>
        public int Cassetto { get; set; }
        /// <summary>
        /// Eventuale Nota del movimento
        /// </summary>
        public string NoteMovimento { get; set; }
        public int TipoOperazione { get; set; }
        public string Ingenico_AuthCode { get; set; }
        public string Ingenico_Ticket { get; set; }
        public int Ingenico_CardType { get; set; }
        public int idBuonoPasto { get; set; }
        public List<DTOContaMoneteMovimento> DtoContaMoneteMovimento { get; set; }
    }
}
