/*
 * Wraps typed lists into COM-visible collection objects, and converts nullable .NET values to and
 * from the plain int, DateTime and double values passed across COM.
 * ComCollDTODettaglioGenerico.Group walks its details, builds one DTODettagliRaggruppati per
 * distinct key and returns the groups through the Convert overload for that list type. Each
 * Convert overload assigns the list to ListaOggetti, except the DTOSollecitoDettaglio,
 * DTOSollecito and DTOTipoSollecito overloads, which first wrap every element in its C-prefixed
 * class. Each To2BitNullable/From2BitNullable pair for int and DateTime stores null as a sentinel,
 * and decodes any value at or below a cutoff back to null.
 */
using VelroVel.DTO.DtoForCom;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach the
    /// members only through ICollDTODettaglioGenerico.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ComCollDTODettaglioGenerico : BaseComCollection<DTODettaglioGenerico>, ICollDTODettaglioGenerico
    {
        /// <summary>
        /// Groups details by the five ids that DTODettagliRaggruppati.Equals compares, so
        /// DataDocumento and IdTestataDocumentoCreato are not part of the key and are taken from
        /// the first detail of each group. Example: A and B share all five ids but differ in
        /// DataDocumento, and C differs only in IdCliente; the result holds two groups, [A, B]
        /// carrying A's date, then [C]. Groups keep the order in which their first detail appears,
        /// and an empty list gives an empty collection.
        /// </summary>
        public ComCollDTODettagliRaggruppati Group()
        {
            var result = new List<DTODettagliRaggruppati>();

            foreach (var det in ListaOggetti)
            {
                // Raggruppamento builds a fresh key object for every detail, and the search is
                // linear, so n details falling into g groups take up to n times g Equals calls.
                var item = result.FirstOrDefault(x => x.Equals(det.Raggruppamento));

                if (item == null)
                {
                    // The new group copies its key fields from this detail, and its own detail
                    // list starts empty.
                    item = new DTODettagliRaggruppati() { IdMagazzinoPartenza = det.IdMagazzinoPartenza, IdMagazzinoDestinazione = det.IdMagazzinoDestinazione, IdDestinazione = det.IdDestinazione, IdCliente = det.IdCliente, IdCausaleDocumento = det.IdCausaleDocumento, DataDocumento = det.DataDocumento, IdTestataDocumentoCreato = det.IdTestataDocumentoCreato };
                    result.Add(item);
                }
                // The detail is added through the group's Dettagli getter, which wraps that
                // group's lstDettagli list.
                item.Dettagli.Add(det);
            }
            return result.Convert();
        }
    }

    public static class ComCollectionConvertes
    {
        public static ComCollDTODettaglioGenerico Convert(this List<DTODettaglioGenerico> dati)
        {
            return new ComCollDTODettaglioGenerico { ListaOggetti = dati }; 
        }

		public static ComCollDTODettagliRaggruppati Convert(this List<DTODettagliRaggruppati> dati)
		{
			return new ComCollDTODettagliRaggruppati { ListaOggetti = dati };
		}

		public static ComCollDTOCollo Convert(this List<ComDTOCollo> dati)
        {
            return new ComCollDTOCollo { ListaOggetti = dati };
        }

        public static ComCollDTOColloDettaglio Convert(this List<ComDTOColloDettaglio> dati)
        {
            return new ComCollDTOColloDettaglio { ListaOggetti = dati };
        }

		public static ComCollDTOContaMoneteMovimento Convert(this List<DTOContaMoneteMovimento> dati)
		{
			return new ComCollDTOContaMoneteMovimento { ListaOggetti = dati };
		}

		public static ComCollDTOMovimentoCassetto Convert(this List<DTOMovimentoCassetto> dati)
		{
			return new ComCollDTOMovimentoCassetto { ListaOggetti = dati };
		}

		public static ComCollCDTOSollecitoDettaglio Convert(this List<DTOSollecitoDettaglio> dati)
		{
			// Builds a new list holding one CDTOSollecitoDettaglio wrapper per element, so items
			// added to or removed from dati afterwards are not seen by the collection.
			return new ComCollCDTOSollecitoDettaglio { ListaOggetti = dati.Select(x => new CDTOSollecitoDettaglio { DTOSollecitoDettaglio = x }).ToList() };
		}

		public static ComCollCDTOSollecito Convert(this List<DTOSollecito> dati)
		{
			return new ComCollCDTOSollecito { ListaOggetti = dati.Select(x => new CDTOSollecito { DTOSollecito = x }).ToList() };
		}

		/// <summary>
		/// Decodes the COM int form: any value of 0 or below becomes null, e.g. 7 gives 7, while 0
		/// and -1 give null.
		/// </summary>
		public static int? From2BitNullable(this int valore)
		{
			return (valore <= 0 ? null : (int?)valore);
		}
		/// <summary>
		/// Encodes null as -1, which From2BitNullable turns back into null; an original 0 also
		/// comes back as null, not 0.
		/// </summary>
		public static int To2BitNullable(this int? valore)
		{
			return (valore == null) ? -1 : valore.GetValueOrDefault();
		}

		/// <summary>
		/// Any date in year 1950 or earlier decodes to null; a value in 1950 gives null, one in
		/// 1951 is kept.
		/// </summary>
		public static DateTime? From2BitNullable(this DateTime valore)
		{
			return (valore.Year <= 1950 ? null : (DateTime?)valore);
		}
		/// <summary>
		/// Null becomes DateTime.MinValue (year 1), which is under the 1950 cutoff and so decodes
		/// back to null.
		/// </summary>
		public static DateTime To2BitNullable(this DateTime? valore)
		{
			return (valore == null) ? DateTime.MinValue : valore.GetValueOrDefault();
		}

		/// <summary>
		/// Null becomes 0.0, so null and zero look the same on the COM side; decimal to double can
		/// drop digits beyond double precision.
		/// </summary>
		public static double To2BitNullable(this decimal? valore)
		{
			return System.Convert.ToDouble(valore ?? 0);
		}
		/// <summary>
		/// Never returns null; Convert.ToDecimal throws OverflowException for NaN, infinities or
		/// values outside the decimal range.
		/// </summary>
		public static decimal? From2BitNullable(this double valore)
		{
			return System.Convert.ToDecimal(valore);
		}
		public static double To2BitNullable(this decimal valore)
		{
			return System.Convert.ToDouble(valore);
		}

		public static ComCollDTOStatoArticolo Convert(this List<DTOStatoArticolo> dati)
		{
			return new ComCollDTOStatoArticolo { ListaOggetti = dati };
		}

		public static ComCollCDTOTipoSollecito Convert(this List<DTOTipoSollecito> dati)
		{
			return new ComCollCDTOTipoSollecito { ListaOggetti = dati.Select(x => new CDTOTipoSollecito { DTOTipoSollecito = x }).ToList() };
		}

		public static ComCollDTOColloBcQta Convert(this List<DTOColloBcQta> dati)
		{
			return new ComCollDTOColloBcQta { ListaOggetti = dati };
		}

		public static ComCollDTOChiaveBarcode Convert(this List<DTOChiaveBarcode> dati)
		{
			return new ComCollDTOChiaveBarcode { ListaOggetti = dati };
		}

		public static ComCollDTOTipoExport Convert(this List<DTOTipoExport> dati)
		{
			return new ComCollDTOTipoExport { ListaOggetti = dati };
		}

		public static ComCollDTOBarcodePesoStruct Convert(this List<DTOBarcodePesoStruct> dati)
		{
			return new ComCollDTOBarcodePesoStruct { ListaOggetti = dati };
		}

		public static ComCollDTOTipoBcBilancia Convert(this List<DTOTipoBcBilancia> dati)
		{
			return new ComCollDTOTipoBcBilancia { ListaOggetti = dati };
		}

		public static ComCollDTOBollettario Convert(this List<DTOBollettario> dati)
		{
			return new ComCollDTOBollettario { ListaOggetti = dati };
		}

		public static ComCollDTOSearchBollettario Convert(this List<DTOSearchBollettario> dati)
		{
			return new ComCollDTOSearchBollettario { ListaOggetti = dati };
		}
		public static ComCollDTOCampiObbligatoriPromo Convert(this List<DTOCampiObbligatoriPromo> dati)
		{
			return new ComCollDTOCampiObbligatoriPromo { ListaOggetti = dati };
		}

		/// <summary>
		/// Takes a list of DTOOffertaPromozioneDettaglio, the element type the target collection is
		/// built from.
		/// </summary>
		public static ComCollDTODatiElaborazionePromo Convert(this List<DTOOffertaPromozioneDettaglio> dati)
		{
			return new ComCollDTODatiElaborazionePromo { ListaOggetti = dati };
		}

		public static ComCollDTOQtaPromozionataMagazzino Convert(this List<DTOQtaPromozionataMagazzino> dati)
		{
			return new ComCollDTOQtaPromozionataMagazzino { ListaOggetti = dati };
		}

		public static CollDTODistintaBaseArticolo Convert(this List<DTODistintaBaseArticolo> MyList)
		{
			return new CollDTODistintaBaseArticolo { ListaOggetti = MyList };
		}

		public static CollDTOOperazioneTrasformazioneBarcode Convert(this List<DTOOperazioneTrasformazioneBarcode> MyList)
		{
			return new CollDTOOperazioneTrasformazioneBarcode { ListaOggetti = MyList };
		}

		public static CollDTOStatoPromozioni Convert(this List<DTOStatoPromozioni> MyList)
		{
			return new CollDTOStatoPromozioni { ListaOggetti = MyList };
		}

		public static CollDTOTestataPromo Convert(this List<DTOOffertaPromozione> MyList)
		{
			return new CollDTOTestataPromo { ListaOggetti = MyList };
		}

		public static CollDTOTipoPromozioni Convert(this List<DTOTipoPromozioni> MyList)
		{
			return new CollDTOTipoPromozioni { ListaOggetti = MyList };
		}

		public static CollDtoStrutturaAcquisizioneBarcode Convert(this List<DTOStrutturaAcquisizioneBarcode> MyList)
		{
			return new CollDtoStrutturaAcquisizioneBarcode { ListaOggetti = MyList };
		}
	}

	/// <summary>
	/// Collection of the groups returned by Group; it adds nothing to BaseComCollection and exposes
	/// members only through ICollDTODettagliRaggruppati.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComCollDTODettagliRaggruppati : BaseComCollection<DTODettagliRaggruppati>, ICollDTODettagliRaggruppati
	{
		
	}
}
