/*
 * Carries a lot header: its code, creation date and active flag, plus integer links to a warehouse
 * header and a production mode.
 */
using System;

namespace VelroVel.DTO.Lotti
{
    public class DTOTestataLotto
    {

        public int ID { get; set; }
        public string CodiceLotto { get; set; }
        public System.DateTime DataCreazione { get; set; }
        public bool Attivo { get; set; }
        public int IdTestataMagazzino { get; set; }
        public int IdModalitaProduzione { get; set; }
    }
}
