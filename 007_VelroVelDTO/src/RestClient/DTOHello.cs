/*
 * Greeting a client sends to register itself: its code, group, app name and version, and endpoint.
 */
using System;

namespace VelroVel.DTO.RestClient
{
    public class DTOHello
    {

        /// <summary>
        /// Required on the string fields rejects null, empty or whitespace values during
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string ClientCode{ get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public Guid ClientGroupId { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string AppName { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string AppVersion { get; set; }

        public string ClientIpAddress { get; set; }

        /// <summary>
        /// ClientPort is non-nullable here, so an omitted port arrives as zero.
        /// </summary>
        public Int32 ClientPort { get; set; }


    }
}
