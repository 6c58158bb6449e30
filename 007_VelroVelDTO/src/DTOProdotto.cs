/*
 * Identifies a product by an article id and three variant ids, with an optional lot, expiry date
 * and descriptions. It exposes two comparers for sets and dictionaries. DtoProdottoComparer
 * matches on the four ids, and DtoProdottoSerialeComparer also requires an equal DataScadenza.
 * Both hash only the four ids, so equal products always share a hash.
 */
using System;
using System.Collections.Generic;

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
        /// <summary>
        /// property statica dove espongo lòe'instance inizializata
        /// </summary>
        public static IEqualityComparer<DTOProdotto> DtoProdottoComparer { get; } = new DtoProdottoEqualityComparer();
        /// <summary>
        /// property statica dove espongo lòe'instance inizializata
        /// </summary>
        public static IEqualityComparer<DTOProdotto> DtoProdottoSerialeComparer { get; } =
            new DtoProdottoSerialeEqualityComparer();

        /// <summary>
        /// questa classe si può lasciare privata, messa innestata all'interno della DtoProdotto
        /// </summary>
        private sealed class DtoProdottoEqualityComparer : IEqualityComparer<DTOProdotto>
        {
            public bool Equals(DTOProdotto x, DTOProdotto y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                // The types must match exactly, so a subclass instance never equals a DTOProdotto
                // with the same ids.
                if (x.GetType() != y.GetType()) return false;
                // Only these four ids count and lot, expiry and text are ignored, so two lots of
                // one variant compare equal.
                return x.IdArticolo == y.IdArticolo && x.IdVariante1 == y.IdVariante1 && x.IdVariante2 == y.IdVariante2 && x.IdVariante3 == y.IdVariante3;
            }

            /// <summary>
            /// obj must not be null, because its fields are read directly.
            /// </summary>
            public int GetHashCode(DTOProdotto obj)
            {
                // unchecked lets the multiplications wrap on overflow instead of throwing in a
                // checked build.
                unchecked
                {
                    // For ids 1, 2, 0, 0: 1*397 XOR 2 = 399, then 399*397 = 158403, then
                    // 158403*397 = 62885991.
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
                // DataScadenza is a DateTime?, so null equals null but null never equals a date.
                return x.IdArticolo == y.IdArticolo && x.IdVariante1 == y.IdVariante1 && x.IdVariante2 == y.IdVariante2 && x.IdVariante3 == y.IdVariante3 && x.DataScadenza == y.DataScadenza;
            }

            public int GetHashCode(DTOProdotto obj)
            {
                unchecked
                {
                    // This hash leaves DataScadenza out and stays consistent, because products
                    // that compare equal always have equal ids; products differing only by expiry
                    // share a hash but stay distinct.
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
