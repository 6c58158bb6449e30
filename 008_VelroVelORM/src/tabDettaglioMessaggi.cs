/*
 * Plain record of one int key and four string members, with no behaviour; the strings default to
 * null.
 */
namespace VelroVel.ORM
{
    public class tabDettaglioMessaggi
    {
        public int idMessaggio { get; set; }
        public string TestoMessaggio { get; set; }
        public string idDocumentoAllegato { get; set; }
        public string Oggetto { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
