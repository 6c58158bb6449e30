/*
 * A client group: a Guid id and a name.
 */
using System;

namespace VelroVel.DTO.RestClient
{
    public class DTOClientGroup
    {

        public Guid Id { get; set; }
        public string GroupName { get; set; }

    }
}
