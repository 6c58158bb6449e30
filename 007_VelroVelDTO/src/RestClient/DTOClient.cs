/*
 * Describes a registered REST client with its app, group and network endpoint. It also exposes a
 * comparer that treats two clients as equal when their Id values match.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO.RestClient
{
    public class DTOClient
    {
        public Guid Id { get; set; }
        public string ClientCode { get; set; }
        public string Token { get; set; }
        public DateTime? AddClientTime { get; set; }
        public DateTime? UpdClientTime { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public Guid? ClientGroupsId { get; set; }
        public DTOClientGroup  DTOClientGroup { get; set; }        


        public string ClientIpAddress { get; set; }
        public int? ClientPort { get; set; }
        
        /// <summary>
        /// A single shared comparer instance, usable for Distinct or hash sets keyed on Id.
        /// </summary>
        public static IEqualityComparer<DTOClient> IdComparer { get; } = new IdEqualityComparer();

        private sealed class IdEqualityComparer : IEqualityComparer<DTOClient>
        {

            /// <summary>
            /// The same reference, or both null, gives true; one null or differing runtime types
            /// give false. Otherwise only Id decides, so two clients with equal Id but different
            /// Token compare equal.
            /// </summary>
            public bool Equals(DTOClient x, DTOClient y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null)) return false;
                if (ReferenceEquals(y, null)) return false;
                if (x.GetType() != y.GetType()) return false;
                return x.Id.Equals(y.Id);
            }
            /// <summary>
            /// Hashes only Id, which matches Equals, so equal clients land in the same bucket.
            /// </summary>
            public int GetHashCode(DTOClient obj)
            {
                return obj.Id.GetHashCode();
            }
        }

    }
}
