/*
 * Captured signature sent as Base64 text, with document info, an email address and a flag asking
 * for a mail.
 */
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOSignature
    {
        public DTOSignature()
        {

        }
        public int id { get; set; }
        public string InfoDocumento { get; set; }
        public string Email { get; set; }
        public bool inviaMail { get; set; }
        public string Base64Signature { get; set; }
    }
}
