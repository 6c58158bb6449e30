/*
 * Defines the customer record and a pair of clone helpers. DTOCliente holds customer identity,
 * address, contact, consent and invoicing fields with data-annotation length limits, plus a list
 * of delivery destinations that its constructor creates empty. CloneExtensions.JSonClone copies
 * any object by serializing it to JSON with Json.NET and reading it back, which gives a deep copy
 * of everything that serializer writes. A second, non-generic JSonClone for
 * DTOOffertaPromozioneDettaglio copies a fixed list of members directly. C# prefers a non-generic
 * overload over a generic one when both match, so a call on that type uses the field-by-field copy
 * rather than the JSON path.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOCliente
    {
        /// <summary>
        /// Creating the list here means a newly built customer can take destinations at once; the
        /// setter can still assign null later.
        /// </summary>
        public DTOCliente()
        {
            DTODestinazioni = new List<DTODestinazione>();
            }

        public int Id { get; set; }
        public Nullable<int> IdPagamento { get; set; }

        /// <summary>
        /// As everywhere in this class, {0} is the property name and {1} the maximum; null passes
        /// StringLength, and only a non-null string outside the length range fails.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ExtCodice { get; set; }

        /// <summary>
        /// MinimumLength = 1 rejects an empty string but not null.
        /// </summary>
        [StringLength(80, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1 { get; set; }

        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2 { get; set; }

        [StringLength(150, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Comune { get; set; }

        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Nazione { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscale { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Fax { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EMail { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Paese { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EMailCommerciale { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EMailAmministrazione { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string SitoInternet { get; set; }

        public bool IsCliente { get; set; }
        public bool IsFornitore { get; set; }
        public bool IsContatto { get; set; }
        public bool ConsensoEMail { get; set; }
        public bool ConsensoSMS { get; set; }

        public bool IsAttivo { get; set; }

        public Nullable<int> IdZona { get; set; }

        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Sesso { get; set; }
        [StringLength(15, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Coordinata { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Civico { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Interno { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Piano { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Scala { get; set; }
        /// <summary>
        /// Free-text notes, up to 3000 characters.
        /// </summary>
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NoteCliente { get; set; }
        /// <summary>
        /// Unlike the same property on DTOFornitore, this one is limited to 20 characters.
        /// </summary>
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta { get; set; }
        public Nullable<int> IdListino { get; set; }

        public Nullable<int> IdProvenienza { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EmailPec { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIdentificativo { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceUnivocoUfficio { get; set; }


        /// <summary>
        /// Typed as ICollection, so any collection can be assigned; the constructor's List is only
        /// the default.
        /// </summary>
        public ICollection<DTODestinazione> DTODestinazioni { get; set; }

        /// <summary>
        /// Null parts join as empty text, so RagioneSociale1 "Alfa" with RagioneSociale2 null gives
        /// "Alfa " with a trailing space, and both null give a single space.
        /// </summary>
        public override string ToString()
        {
            return RagioneSociale1 + " " + RagioneSociale2;
        }
        public Boolean isPubblicaAmministrazione { get; set; }
        public Boolean ConsensoNotifiche { get; set; }
        public Boolean ConsensoTrattamentoDati { get; set; }
        /// <summary>
        /// Each consent flag has a start and an end date; nothing here requires start before end or
        /// ties the dates to the flag's value.
        /// </summary>
        public Nullable<DateTime> ConsensoTrattamentoDati_DataInizio { get; set; }
        public Nullable<DateTime> ConsensoNotifiche_DataInizio { get; set; }
        public Nullable<DateTime> ConsensoSMS_DataInizio { get; set; }
        public Nullable<DateTime> ConsensoEMail_DataInizio { get; set; }

        public Nullable<DateTime> ConsensoTrattamentoDati_DataFine { get; set; }
        public Nullable<DateTime> ConsensoNotifiche_DataFine { get; set; }
        public Nullable<DateTime> ConsensoSMS_DataFine { get; set; }
        public Nullable<DateTime> ConsensoEMail_DataFine { get; set; }
        public Boolean IsPersonaFisica { get; set; }
    }

    /// <summary>
    /// Clone helpers for DTO objects; callers get a new instance and the source stays untouched.
    /// </summary>
    public static class CloneExtensions {
        /// <summary>
        /// Performs a Deep Clone using JSon instead of Reflection
        /// Requires the JSON.net assembly in the Path
        /// </summary>
        public static T JSonClone<T>(this T obj)
        {
            // A null reference returns null (default of T); for a non-nullable value type this
            // test is never true.
            if (obj == null)
                return default(T);

            // The default handling, Auto, would reuse objects and collections that the constructor
            // already created and add deserialized items into them; Replace makes the deserializer
            // build fresh ones. For DTOCliente this means DTODestinazioni is replaced by a new
            // collection.
            var jsonSettings = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };

            // Only members Json.NET serializes and can set back survive the round trip; anything
            // it skips comes back at its constructor value.
            return (JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj), jsonSettings));
        }

        /// <summary>
        /// Members are assigned one by one, so any member not in this list keeps its default in the
        /// copy, and any reference-typed member is shared with the source rather than copied.
        /// </summary>
        public static DTOOffertaPromozioneDettaglio JSonClone(this DTOOffertaPromozioneDettaglio Dati) {
            // A null source returns null instead of an empty object.
            if (Dati == null) return null;
            return new DTOOffertaPromozioneDettaglio {
                PrendiM = Dati.PrendiM,
                PaghiN = Dati.PaghiN,
                PrezzoImposto = Dati.PrezzoImposto,
                ScontoPercentuale = Dati.ScontoPercentuale,
                idTipoPromo = Dati.idTipoPromo,
                idPromo = Dati.idPromo,
                idArticolo = Dati.idArticolo,
                idVariante2 = Dati.idVariante2,
                idVariante3 = Dati.idVariante3,
                barcode = Dati.barcode,
                DataScadenza = Dati.DataScadenza,
                BarcodePerAnalisiPromo = Dati.BarcodePerAnalisiPromo,
                CodicePaniere = Dati.CodicePaniere,
                primaryHash = Dati.primaryHash

            };
        }
    }
}
