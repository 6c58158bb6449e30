/*
 * Holds one acquired barcode line as a flat set of properties, with the groups of fields
 * distinguished by prefixes such as DatiEan128_, DatiPromo_, DatiBusta_, DatiBuonoMerce_ and
 * DatiResoRt_. It owns a collection of tabStruttureAcquisizioneDistintaBase rows, and each of
 * those rows points back to this record. Nearly every value-type property is non-nullable, so an
 * unset value reads as 0 or false rather than null. Only the three dates and the two DatiResoRt_
 * ints can hold null.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class tabStruttreAcquisizioneBarcode
    {
        /// <summary>
        /// The child collection starts as an empty HashSet, so callers can Add rows right after
        /// construction without checking for null.
        /// </summary>
        public tabStruttreAcquisizioneBarcode()
        {
            // The child type does not override Equals or GetHashCode, so the set compares by
            // reference: adding the same instance twice keeps one copy, but two distinct instances
            // with equal values are both kept.
            this.tabStruttureAcquisizioneDistintaBase = new HashSet<tabStruttureAcquisizioneDistintaBase>();
        }
    
        /// <summary>
        /// Nothing in this type assigns MainGuid, so a new instance keeps the Guid default until
        /// the caller sets it. The child rows carry a property of the same name.
        /// </summary>
        public System.Guid MainGuid { get; set; }
        public int idTestata { get; set; }
        public int idDettaglio { get; set; }
        public string Barcode { get; set; }
        public string CodicePLU { get; set; }
        /// <summary>
        /// Quantita and the four Sconto slots are plain doubles, and nothing here limits their
        /// range or combines them.
        /// </summary>
        public double Quantita { get; set; }
        public string ListaOperazioni { get; set; }
        public string ListaOperazioneEffettuate { get; set; }
        public string UserMessage { get; set; }
        public double Sconto1 { get; set; }
        public double Sconto2 { get; set; }
        public double Sconto3 { get; set; }
        public double Sconto4 { get; set; }
        public int idReparto { get; set; }
        public double Prezzo { get; set; }
        public int Tipo { get; set; }
        /// <summary>
        /// The DatiEan128_ fields are stored as columns of this same record rather than as a
        /// separate object. Only DataScadenza is nullable, so that date alone can tell absent apart
        /// from set.
        /// </summary>
        public string DatiEan128_BarcodeEAN128 { get; set; }
        public double DatiEan128_Quantita { get; set; }
        public double DatiEan128_PrezzoIvato { get; set; }
        public double DatiEan128_TotaleIvato { get; set; }
        public string DatiEan128_CodiceArticolo { get; set; }
        public Nullable<System.DateTime> DatiEan128_DataScadenza { get; set; }
        public string DatiEan128_CodiceLotto { get; set; }
        public string DatiEan128_NumeroSeriale { get; set; }
        public string DatiEan128_Descrizione { get; set; }
        public int idListino { get; set; }
        public bool ListinoGenerico { get; set; }
        public double AliquotaIva { get; set; }
        public string CodiceIva { get; set; }
        public string Descrizione { get; set; }
        public double Imponibile { get; set; }
        public bool ArticoloDaStampare { get; set; }
        public string UM { get; set; }
        public string CodiceArticolo { get; set; }
        public int idArticolo { get; set; }
        /// <summary>
        /// None of the DatiPromo_ values is nullable, so a line with no promotion reads 0 in every
        /// numeric field and null only in DatiPromo_barcode.
        /// </summary>
        public int DatiPromo_idTipoPromo { get; set; }
        public int DatiPromo_idPromo { get; set; }
        public int DatiPromo_idArticolo { get; set; }
        public int DatiPromo_idVariante1 { get; set; }
        public int DatiPromo_idVariante2 { get; set; }
        public int DatiPromo_idVariante3 { get; set; }
        public string DatiPromo_barcode { get; set; }
        public double DatiPromo_PrendiM { get; set; }
        public double DatiPromo_PaghiN { get; set; }
        public double DatiPromo_PrezzoImposto { get; set; }
        public double DatiPromo_ScontoPercentuale { get; set; }
        public int DatiBusta_Busta_Numero { get; set; }
        public string DatiBusta_DescrizioneBusta { get; set; }
        public int DatiBusta_idCartaLavoro { get; set; }
        /// <summary>
        /// This group mixes a nullable end date with non-nullable ids and amount, so a missing
        /// voucher shows as null only in the date.
        /// </summary>
        public Nullable<System.DateTime> DatiBuonoMerce_dataFineValidita { get; set; }
        public int DatiBuonoMerce_idBuono { get; set; }
        public double DatiBuonoMerce_ImportoBuonoDaStampare { get; set; }
        public int DatiBuonoMerce_idTipoBuono { get; set; }
        public int idRiferimento { get; set; }
        public bool isPrezzoConfermato { get; set; }
        public string BarcodeDiPartenza { get; set; }
        public int idBarcodePesoStruct { get; set; }
        public bool IsRigaEvasa { get; set; }
        public double QtaEvasa { get; set; }
        public bool IsRigaPickingElaborata { get; set; }
        public double QtaPicking { get; set; }
        /// <summary>
        /// All DatiResoRt_ values can be null, which lets a line that is not a return carry no
        /// receipt number, closure number or date.
        /// </summary>
        public Nullable<int> DatiResoRt_NumeroScontrino { get; set; }
        public Nullable<int> DatiResoRt_NumeroChiusura { get; set; }
        public Nullable<System.DateTime> DatiResoRt_DataScontrino { get; set; }
        public string DatiResoRt_MatricolaFiscale { get; set; }
    
        /// <summary>
        /// The setter is public, so a caller can replace the collection, including with null, which
        /// undoes the constructor's empty set.
        /// </summary>
        public virtual ICollection<tabStruttureAcquisizioneDistintaBase> tabStruttureAcquisizioneDistintaBase { get; set; }
    }
}
