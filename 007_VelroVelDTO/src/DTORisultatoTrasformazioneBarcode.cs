/*
 * Sorts barcode acquisition entries into three lists: Acquisibili, InErrore and RichiestaConferma.
 * The constructor starts all three empty. Each list has a COM-facing twin that wraps it in a
 * CollDtoStrutturaAcquisizioneBarcode, and the twins carry JsonIgnore, so Newtonsoft JSON output
 * holds only the plain lists.
 */
using VelroVel.DTO.DtoForCom;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
// ReSharper disable InconsistentNaming
// ReSharper disable ConvertToAutoProperty
// ReSharper disable MemberCanBePrivate.Global

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTORisultatoTrasformazioneBarcode : IComDTORisultatoTrasformazioneBarcode
    {
        public List<DTOStrutturaAcquisizioneBarcode> Acquisibili { get; set; }
        public List<DTOStrutturaAcquisizioneBarcode> InErrore { get; set; }
        public List<DTOStrutturaAcquisizioneBarcode> RichiestaConferma { get; set; }
        // ReSharper restore MemberCanBePrivate.Global

        public DTORisultatoTrasformazioneBarcode()
        {
            Acquisibili = new List<DTOStrutturaAcquisizioneBarcode>();
            InErrore = new List<DTOStrutturaAcquisizioneBarcode>();
            RichiestaConferma = new List<DTOStrutturaAcquisizioneBarcode>();
        }
        [JsonIgnore]
        public CollDtoStrutturaAcquisizioneBarcode cAcquisibili {
            // A null list is recreated empty before the wrapper is built. Each read returns a new
            // wrapper holding this property's list, and cInErrore and cRichiestaConferma follow
            // the same pattern.
            get
            {
                if (Acquisibili == null) Acquisibili = new List<DTOStrutturaAcquisizioneBarcode>();
                return new CollDtoStrutturaAcquisizioneBarcode() { ListaOggetti = Acquisibili};
            }
            // The setter takes the wrapper's ListaOggetti, so assigning a null wrapper throws
            // NullReferenceException.
            set { Acquisibili = value.ListaOggetti; }
        }

        [JsonIgnore]
        public CollDtoStrutturaAcquisizioneBarcode cInErrore
        {
            get
            {
                if (InErrore == null) InErrore = new List<DTOStrutturaAcquisizioneBarcode>();
                return new CollDtoStrutturaAcquisizioneBarcode() { ListaOggetti = InErrore };
            }
            set { InErrore = value.ListaOggetti; }
        }

        [JsonIgnore]
        public CollDtoStrutturaAcquisizioneBarcode cRichiestaConferma
        {
            get
            {
                if (RichiestaConferma == null) RichiestaConferma = new List<DTOStrutturaAcquisizioneBarcode>();
                return new CollDtoStrutturaAcquisizioneBarcode() { ListaOggetti = RichiestaConferma };
            }
            set { RichiestaConferma = value.ListaOggetti; }
        }
        // ReSharper restore InconsistentNaming
    }
}
