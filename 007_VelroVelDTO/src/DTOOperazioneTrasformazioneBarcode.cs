/*
 * A COM-visible step of a barcode transformation, with a state, an operation type and interaction
 * data. The step is manual only while its state is RichiediInterazioneUtente and automatic in
 * every other state, so the two flags are always opposite.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTOOperazioneTrasformazioneBarcode: IComDTOOperazioneTrasformazioneBarcode
    {
        public bool IsOperazioneAutomatica
        {
            get { return !IsOperazioneManuale; }
        }

        public bool IsOperazioneManuale
        {
            get { return Stato == EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente; }
        }

        public EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode Stato { get; set; }
        public EnumeratoriDTO.EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; set; }
        public DTOOperazioneInterazioneBarcode OperazioneInterazioneBarcode { get; set; }
    }
}
