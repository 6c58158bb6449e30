/*
 * Describes one scanned item in barcode acquisition: its barcode and origin, quantity, price and
 * VAT data, article ids, four discounts, and the nested DatiEan128, DatiResoRT, DatiBusta,
 * DatiPromo and DatiBuonoMerce objects. ListaOperazioni holds the transformation steps. inErrore
 * reports whether any step failed, and ProssimaOperazione picks the next step still to handle. The
 * JsonIgnore members re-expose the discounts and DistintaBase in COM-friendly forms and stay out
 * of JSON.
 */
using VelroVel.DTO.DtoForCom;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    [Serializable()]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTOStrutturaAcquisizioneBarcode : IComDTOStrutturaAcquisizioneBarcode
    {
        public DTOStrutturaAcquisizioneBarcode()
        {
            // Sconto starts with four slots, which Sconto1 to Sconto4 address by index; assigning
            // a shorter array makes the higher accessors throw IndexOutOfRangeException.
            Sconto = new double[4];
            // These ids start at -1 instead of 0, as AliquotaIva and idBarcodePesoStruct also do
            // through their initializers.
            idReparto = -1;
            idListino = -1;
            // The nested objects are created here so callers can set their fields directly.
            // DatiEan128, ListaOperazioni and DistintaBase are not created and start null.
            DatiBusta = new DTODatiVenditaBusta();
            DatiPromo = new DTOOffertaPromozioneDettaglio();
            DatiBuonoMerce = new DTODatiBuonoMerce();
            idTestata = -1;
            idDettaglio = -1;
            DatiResoRT = new DtoDatiResoRT();
        }
        #region Proprietà

        public Guid MainGuid { get; set; }
        public int idTestata { get; set; }

        public int idDettaglio { get; set; }

        public int IdRegolaScontoRicaricoAttiva { get; set; }

        [Required()]
        public string Barcode { get; set; }
        public string BarcodeDiPartenza { get; set; }
        public string CodicePLU { get; set; }

        public double Quantita { get; set; }

        public List<DTOOperazioneTrasformazioneBarcode> ListaOperazioni { get; set; }
        public string UserMessage { get; set; }
        public double[] Sconto { get; set; }

        #region IComDtoStrutturaAcquisizioneBarcode Members

        public List<DTODistintaBaseArticolo> DistintaBase { get; set; }
        
        public double AliquotaIva { get; set; } = -1d;
        public int idReparto { get; set; }
        
        public double Prezzo { get; set; }

        public EnumeratoriDTO.EnumTipoBarcode Tipo { get; set; }
       
        public DtoDatiEan128 DatiEan128 { get; set; }
        public DtoDatiResoRT DatiResoRT { get; set; }
        public int idListino { get; set; }
        public bool ListinoGenerico { get; set; }
        public string CodiceIva { get; set; }
       
        public string Descrizione { get; set; }

        public double Imponibile { get; set; }

        public string UM { get; set; }
       
        public string CodiceArticolo { get; set; }
        public int idArticolo { get; set; }

        public DTOOffertaPromozioneDettaglio DatiPromo { get; set; }

        public DTODatiVenditaBusta DatiBusta { get; set; }
        /// <summary>
        /// ArticoloDaStampare is the only boolean here that defaults to true.
        /// </summary>
        public bool ArticoloDaStampare { get; set; } = true;

        public DTODatiBuonoMerce DatiBuonoMerce { get; set; }
        public int idRiferimento { get; set; }
        public bool isPrezzoConfermato { get; set; }

        public int idBarcodePesoStruct { get; set; } = -1;

        #endregion

        #endregion
        #region metodi di ausilio per il passaggio a COM

        public int? idxGroupRowPromo { get; set; }

        [JsonIgnore]
        public bool inErrore
        {
            // Gives false for a null or empty list, and true as soon as one step is InErrore.
            get { return ListaOperazioni != null && ListaOperazioni.Any(x => x.Stato == EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode.InErrore); }
        }

        [JsonIgnore]
        public DTOOperazioneTrasformazioneBarcode ProssimaOperazione
        {
            get
            {
                // Returns the first step in list order that is neither Gestito nor InErrore. It
                // returns null for a null or empty list, or when every step is in one of those two
                // states.
                if (ListaOperazioni == null) return null;
                if (ListaOperazioni.Count <= 0) return null;
                return ListaOperazioni.FirstOrDefault(x => x.Stato != EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode.Gestito && x.Stato != EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode.InErrore);
            }
        }

        [JsonIgnore]
        public double Sconto1
        {
            get { return Sconto[0]; }
            set { Sconto[0] = value; }
        }

        [JsonIgnore]
        public double Sconto2
        {
            get { return Sconto[1]; }
            set { Sconto[1] = value; }
        }

        [JsonIgnore]
        public double Sconto3
        {
            get { return Sconto[2]; }
            set { Sconto[2] = value; }
        }

        [JsonIgnore]
        public double Sconto4
        {
            get { return Sconto[3]; }
            set { Sconto[3] = value; }
        }


        [JsonIgnore]
        public CollDTODistintaBaseArticolo CollDistintaBase
        {
            get
            {
                if (DistintaBase == null) DistintaBase = new List<DTODistintaBaseArticolo>();
                // A null DistintaBase is first replaced by an empty list. The list is then
                // converted to the COM collection type on each read.
                return ComCollectionConvertes.Convert(DistintaBase);
            }
            // The setter converts the COM collection back and copies the result into a new list
            // through ToList.
            set { DistintaBase = DtoForCom.ComCollectionConvertes.Convert<DTODistintaBaseArticolo>(value).ToList(); }
        }
        #endregion
    }
}
