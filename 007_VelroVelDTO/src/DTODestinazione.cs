/*
 * Holds one destination record for validation and transfer, and supplies a static comparer that
 * treats two records as equal when their content matches, whatever their Id. The comparer's Equals
 * and GetHashCode read the same fields in the same order, so DtoDestinazioneComparer can key a
 * HashSet, a Dictionary or a Distinct call. Every string limit but one uses MinimumLength = 0, so
 * empty strings pass, and null passes any StringLength check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTODestinazione
    {
        public DTODestinazione() { }

        /// <summary>
        /// [Required] on a non-nullable int can never fail because the value is never null, so an
        /// Id of 0 passes validation.
        /// </summary>
        [Key]
        [Required]
        public int Id { get; set; }
        public int? IdCliente { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Citta { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }
        public bool Predefinita { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        public DateTime? DataAgg { get; set; }
        /// <summary>
        /// The only string here with MinimumLength = 1: an empty value fails, while null still
        /// passes.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public bool? IsFatturazione { get; set; }
        public int? ColoreDestinazione { get; set; }
        public int? IdZona { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceDestinazione { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono { get; set; }
        public bool? WebSyncEnabled { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string WebUsername { get; set; }

        /// <summary>
        /// Capped at 15 characters, the tightest string limit on this type.
        /// </summary>
        [StringLength(15, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Coordinata { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono2 { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Civico { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Interno { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Piano { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Scala { get; set; }
        /// <summary>
        /// One instance is shared by all callers, and because the comparer has no fields, reuse
        /// carries no state between comparisons.
        /// </summary>
        public static IEqualityComparer<DTODestinazione> DtoDestinazioneComparer { get; } = new DtoDestinazioneEqualityComparer();

        /// <summary>
        /// Private, so callers reach it only through DtoDestinazioneComparer.
        /// </summary>
        private sealed class DtoDestinazioneEqualityComparer : IEqualityComparer<DTODestinazione>
        {
            public bool Equals(DTODestinazione x, DTODestinazione y)
            {
                // The reference check returns true for two nulls before any field is read; after
                // it, a single null makes the pair unequal.
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                // Requires the exact same runtime type, so a derived-class instance never equals a
                // plain DTODestinazione even when every field matches.
                if (x.GetType() != y.GetType()) return false;
                // Compares every property except Id, DataAgg and UtenteUltimoAccesso, so records
                // with different ids or last users still match when the rest agrees. Strings use
                // ordinal, case-sensitive string.Equals, so "Roma" and "roma" differ and null
                // differs from empty. Nullable fields match when both are null.
                return x.IdCliente == y.IdCliente
                    && string.Equals(x.RagioneSociale, y.RagioneSociale)
                    && string.Equals(x.Indirizzo, y.Indirizzo)
                    && string.Equals(x.CAP, y.CAP)
                    && string.Equals(x.Citta, y.Citta)
                    && string.Equals(x.Provincia, y.Provincia)
                    && string.Equals(x.Stato, y.Stato)
                    && x.Predefinita == y.Predefinita
                    && string.Equals(x.Locked, y.Locked)
                    && x.IsFatturazione == y.IsFatturazione
                    && x.ColoreDestinazione == y.ColoreDestinazione
                    && x.IdZona == y.IdZona
                    && string.Equals(x.CodiceDestinazione, y.CodiceDestinazione)
                    && string.Equals(x.PartitaIva, y.PartitaIva)
                    && string.Equals(x.Telefono, y.Telefono)
                    && x.WebSyncEnabled == y.WebSyncEnabled
                    && string.Equals(x.WebUsername, y.WebUsername)
                    && string.Equals(x.Coordinata, y.Coordinata)
                    && string.Equals(x.Telefono2, y.Telefono2)
                    && string.Equals(x.Civico, y.Civico)
                    && string.Equals(x.Interno, y.Interno)
                    && string.Equals(x.Piano, y.Piano)
                    && string.Equals(x.Scala, y.Scala);
            }

            /// <summary>
            /// obj must not be null, because its properties are read directly. Every field hashed
            /// here must also be compared in Equals, or two equal objects could get different
            /// hashes.
            /// </summary>
            public int GetHashCode(DTODestinazione obj)
            {
                // unchecked lets the repeated multiply by 397 wrap on int overflow instead of
                // throwing in a checked build.
                unchecked
                {
                    // A null IdCliente hashes to 0 and a value hashes to itself. For example,
                    // IdCliente = 5 with RagioneSociale null gives 5 * 397 ^ 0 = 1985 after the
                    // next step.
                    var hashCode = obj.IdCliente.GetHashCode();
                    hashCode = (hashCode * 397) ^ (obj.RagioneSociale != null ? obj.RagioneSociale.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Indirizzo != null ? obj.Indirizzo.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.CAP != null ? obj.CAP.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Citta != null ? obj.Citta.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Provincia != null ? obj.Provincia.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Stato != null ? obj.Stato.GetHashCode() : 0);
                    // Value-type and nullable fields feed their own GetHashCode. Null nullable
                    // fields give 0, the same value used for null strings.
                    hashCode = (hashCode * 397) ^ obj.Predefinita.GetHashCode();
                    hashCode = (hashCode * 397) ^ (obj.Locked != null ? obj.Locked.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ obj.IsFatturazione.GetHashCode();
                    hashCode = (hashCode * 397) ^ obj.ColoreDestinazione.GetHashCode();
                    hashCode = (hashCode * 397) ^ obj.IdZona.GetHashCode();
                    hashCode = (hashCode * 397) ^ (obj.CodiceDestinazione != null ? obj.CodiceDestinazione.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.PartitaIva != null ? obj.PartitaIva.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Telefono != null ? obj.Telefono.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ obj.WebSyncEnabled.GetHashCode();
                    hashCode = (hashCode * 397) ^ (obj.WebUsername != null ? obj.WebUsername.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Coordinata != null ? obj.Coordinata.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Telefono2 != null ? obj.Telefono2.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Civico != null ? obj.Civico.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Interno != null ? obj.Interno.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Piano != null ? obj.Piano.GetHashCode() : 0);
                    hashCode = (hashCode * 397) ^ (obj.Scala != null ? obj.Scala.GetHashCode() : 0);
                    return hashCode;
                }
            }
        }
    }
}
