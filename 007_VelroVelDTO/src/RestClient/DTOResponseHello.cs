/*
 * Reply to a greeting, listing clients, client groups and client associations.
 */
using System.Collections.Generic;

namespace VelroVel.DTO.RestClient
{
    public class DTOResponseHello
    {

        /// <summary>
        /// All three collections start empty, so a reply with nothing in it still holds empty
        /// collections rather than null.
        /// </summary>
        public DTOResponseHello()
        {
            this.DTOClients = new List<DTOClient>();

            this.DTOClientGroups = new List<DTOClientGroup>();

            this.DTOClientAssociations = new List<DTOClientAssociation>();
        }

        public ICollection<DTOClient> DTOClients { get; set; }


        public ICollection<DTOClientGroup> DTOClientGroups { get; set; }

        public ICollection<DTOClientAssociation> DTOClientAssociations { get; set; }

    }
}
