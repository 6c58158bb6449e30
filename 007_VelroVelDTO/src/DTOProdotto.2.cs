/*
 * Identifies a product by its article id plus three variant ids, with an optional expiry date, a
 * lot and display text, and exposes two static comparers. DtoProdottoComparer matches on the four
 * ids only, while DtoProdottoSerialeComparer also requires equal DataScadenza. Both hash the same
 * four ids, so items that differ only in expiry share a hash and Equals tells them apart.
 */
using VelroVel.DTO.Article;
using VelroVel.DTO.Attributi;
using VelroVel.ORM.Interfaces;
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace VelroVel.DTO
{
    public class DTOProdotto
    {
        public int IdArticolo { get; set; }
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
        public DateTime? DataScadenza { get; set; }
        public int? IdLotto { get; set; }
        public string DescrizioneComposita { get; set; }
        public string Variante1 { get; set; }
        public string Variante2 { get; set; }
        public string Variante3 { get; set; }

        public static IEqualityComparer<DTOProdotto> DtoProdottoComparer { get; } = new DtoProdottoEqualityComparer();
        public static IEqualityComparer<DTOProdotto> DtoProdottoSerialeComparer { get; } = new DtoProdottoSerialeEqualityComparer();

        private sealed class DtoProdottoEqualityComparer : IEqualityComparer<DTOProdotto>
        {
            public bool Equals(DTOProdotto x, DTOProdotto y)
            {
                // The reference check covers two nulls; after it, a single null or a different
                // runtime type makes the pair unequal.
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                if (x.GetType() != y.GetType()) return false;
                // Ignores IdLotto, DataScadenza and the description strings, so two products with
                // different lots are equal here.
                return x.IdArticolo == y.IdArticolo && x.IdVariante1 == y.IdVariante1 && x.IdVariante2 == y.IdVariante2 && x.IdVariante3 == y.IdVariante3;
            }

            public int GetHashCode(DTOProdotto obj)
            {
                unchecked
                {
                    // For example, IdArticolo = 1 with all variants 0 gives 397, then 157609, then
                    // 62570773. unchecked lets larger ids wrap instead of throwing.
                    var hashCode = obj.IdArticolo;
                    hashCode = (hashCode * 397) ^ obj.IdVariante1;
                    hashCode = (hashCode * 397) ^ obj.IdVariante2;
                    hashCode = (hashCode * 397) ^ obj.IdVariante3;
                    return hashCode;
                }
            }
        }

        private sealed class DtoProdottoSerialeEqualityComparer : IEqualityComparer<DTOProdotto>
        {
            public bool Equals(DTOProdotto x, DTOProdotto y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                if (x.GetType() != y.GetType()) return false;

                if (x.IdArticolo == y.IdArticolo && x.IdVariante1 == y.IdVariante1 && x.IdVariante2 == y.IdVariante2 && x.IdVariante3 == y.IdVariante3)
                {
                    // Uses nullable DateTime equality: two nulls match, while null against any
                    // date does not.
                    return x.DataScadenza == y.DataScadenza;
                }

                return false;
            }

            /// <summary>
            /// Leaves DataScadenza out of the hash, which stays consistent with Equals because
            /// equal products always have equal ids.
            /// </summary>
            public int GetHashCode(DTOProdotto obj)
            {
                unchecked
                {
                    var hashCode = obj.IdArticolo;
                    hashCode = (hashCode * 397) ^ obj.IdVariante1;
                    hashCode = (hashCode * 397) ^ obj.IdVariante2;
                    hashCode = (hashCode * 397) ^ obj.IdVariante3;
                    return hashCode;
                }
            }
        }
    }
}
