/*
 * Describes a shipping parcel (DTOCollo) and its lines (DTOColloDettaglio), each line optionally
 * linked to storage locations. A parcel carries both ids and full objects for its price list,
 * customer and supplier; nothing here keeps an id in line with its object, so callers set both.
 * Both constructors create empty child lists, so new parcels and lines can take details or
 * locations without a null check. Length limits are data annotations and apply only when the
 * object is validated.
 */
using System;
using System.CodeDom;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOCollo
    {
        public DTOCollo()
        {
            // Starts the line list empty; the ICollection setter can still replace it or set it to
            // null.
            DTOColloDettagli = new List<DTOColloDettaglio>();
        }

        /// <summary>
        /// Nullable, so a parcel can exist with no id assigned yet.
        /// </summary>
        public Nullable<int> Id { get; set; }

        public Nullable<int> IdListino { get; set; }
        public DTOListinoVenditaRetail DTOListinoVenditaRetail { get; set; }

        public Nullable<int> IdCliente { get; set; }
        public DTOCliente DTOCliente { get; set; }

        public Nullable<int> IdFornitore { get; set; }
        public DTOFornitore DTOFornitore { get; set; }

        public string IdentificativoCliente { get; set; }

        /// <summary>
        /// MinimumLength = 1 rejects an empty parcel number; null still passes StringLength.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroCollo { get; set; }
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> OraCreaz { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> IdMagazzinoPartenza { get; set; }
        public Nullable<int> IdMagazzinoDestinazione { get; set; }
        public Nullable<Boolean> IsElaborato { get; set; }
        /// <summary>
        /// Plain string with no length limit.
        /// </summary>
        public String Locked { get; set; }
        /// <summary>
        /// Allows a movement type of one or two characters; an empty string fails.
        /// </summary>
        [StringLength(2, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoMovimento { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }
        public ICollection<DTOColloDettaglio> DTOColloDettagli { get; set; }
    }

    /// <summary>
    /// One product line of a parcel, holding price, quantity, discount and tax amounts. Nothing
    /// here computes totals from the other amounts; each is stored as set.
    /// </summary>
    public class DTOColloDettaglio
    {
        public DTOColloDettaglio()
        {
            // Starts the location list empty so locations can be added straight away.
            DTOUbicazioni = new List<DTOUbicazione>();
        }

        [Key]
        [Required]
        public int Id { get; set; }
        /// <summary>
        /// Links the line back to its parcel by id only; the line holds no reference to the
        /// DTOCollo object.
        /// </summary>
        public Nullable<int> IdDTOCollo { get; set; }

        public Boolean IsRicalcolaPrezzo { get; set; }

        public Nullable<int> IdListino { get; set; }

        /// <summary>
        /// Bar code of one to 30 characters; an empty string fails.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }

        public DTOProdotto DTOProdotto { get; set; }
                
        public Boolean ListinoGenerico { get; set; }

        /// <summary>
        /// Description must be one to 4000 characters when present.
        /// </summary>
        [StringLength(4000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public Nullable<Double> Prezzo { get; set; }

        public Nullable<Double> Quantita { get; set; }

        public Nullable<Double> Aiva { get; set; }

        public Nullable<Double> Totale { get; set; }

        /// <summary>
        /// Four separate discount fields; how they combine into ImportoSconto and TotaleNettoSconto
        /// is not worked out in this class.
        /// </summary>
        public Nullable<Double> Sconto1 { get; set; }

        public Nullable<Double> Sconto2 { get; set; }

        public Nullable<Double> Sconto3 { get; set; }

        public Nullable<Double> Sconto4 { get; set; }

        public Nullable<Double> ImportoSconto { get; set; }

        public Nullable<Double> TotaleNettoSconto { get; set; }

        public Nullable<Double> Imponibile { get; set; }

        public Nullable<Double> Iva { get; set; }
        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }

        public Nullable<DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<Double> PrezzoNettoIva { get; set; }

        public Nullable<int> IdArticolo { get; set; }

        public Nullable<Double> Peso { get; set; }
        public Nullable<Double> Volume { get; set; }

        public Nullable<int> IdOperatore_Riga { get; set; }

        public ICollection<DTOUbicazione> DTOUbicazioni { get; set; }
    }
}
